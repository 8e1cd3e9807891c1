using System.Globalization;
using EvdeVik.Resx;
using Xunit;

namespace EvdeVik.Tests;

// The app's texts come from the embedded resources behind AppResources, in the user's language.
public class ResourceTests
{
    [Theory]
    [InlineData("", "Year", "Email")]
    [InlineData("da", "År", "E-mail")]
    [InlineData("fr", "Année", "Courriel")]
    [InlineData("de", "Year", "Email")] // no German values: the neutral texts
    public void AppResources_GiveTheTextsOfTheCulture(string culture, string year, string email)
    {
        var previous = AppResources.Culture;
        try
        {
            AppResources.Culture = CultureInfo.GetCultureInfo(culture);
            Assert.Equal(year, AppResources.Year);
            Assert.Equal(email, AppResources.Email);
        }
        finally
        {
            AppResources.Culture = previous;
        }
    }
}
