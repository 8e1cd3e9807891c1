using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using Xunit;

namespace EvdeVik.Tests;

// Trip routes and speed graphs are read from the polyline text the backend sends.
public class ConvertExtensionsTests
{
    [Fact]
    public void DecodeLine_ReadsDeltaCodedRouteIntoPositions()
    {
        var points = "_p~iF~ps|U_ulLnnqC_mqNvxq`@".DecodeLine();

        Assert.Equal(3, points.Count);
        Assert.Equal(38.5, points[0].Lat, 5);
        Assert.Equal(-120.2, points[0].Lon, 5);
        Assert.Equal(40.7, points[1].Lat, 5);
        Assert.Equal(-120.95, points[1].Lon, 5);
        Assert.Equal(43.252, points[2].Lat, 5);
        Assert.Equal(-126.453, points[2].Lon, 5);
    }

    [Fact]
    public void DecodeLine_SpeedsAsTheTripDetailReadsThem_AreUnsignedPlainValues()
    {
        // 100 is written as 'c','B' (see EncodeNumber); 5 and 31 fit in one chunk.
        Assert.Equal(new List<int> { 100, 5, 31 }, ConvertExtensions.DecodeLine("cBD^", false));
        Assert.Empty(ConvertExtensions.DecodeLine(null, false));
    }

    // An imperial user's fuel use: 2.82481 litres per km is one (imperial) gallon per mile.
    [Fact]
    public void ConvertLiKmToGalMile_GivesGallonsPerMile()
    {
        Assert.Equal(1, 2.82481.ConvertLiKmToGalMile(), 5);
    }

    [Fact]
    public void EncodeLine_IsReadBackByDecodeLine()
    {
        var route = new List<TLatLong> { new(52.37403, 4.88969), new(52.36, 4.9), new(51.92, 4.47) };

        ConvertExtensions.EncodeLine(route, out var encoded);
        var decoded = encoded.DecodeLine();

        Assert.Equal(route.Count, decoded.Count);
        for (var i = 0; i < route.Count; i++)
        {
            Assert.Equal(route[i].Lat, decoded[i].Lat, 4);
            Assert.Equal(route[i].Lon, decoded[i].Lon, 4);
        }
    }
}
