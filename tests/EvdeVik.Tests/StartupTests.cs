using EvdeVik.ApiService.Dto;
using EvdeVik.Views;
using Newtonsoft.Json;
using Xunit;

namespace EvdeVik.Tests;

public class StartupTests
{
    // With no saved session the app goes from the loading page to the login page.
    [Fact]
    public async Task Start_WithNoSavedSession_ShowsTheLoginPage()
    {
        using var host = AppHost.Start();

        var page = await host.WaitForPage<LoginPage>();

        Assert.IsType<LoginViewModel>(page.BindingContext);
    }

    // The fleet map's live stream sends administrations whose class is named by "type", as a name or a number.
    [Theory]
    [InlineData("\"LightVehicle\"")]
    [InlineData("1")]
    public void BaseAdministrationJson_TakesTheSubtypeFromType(string type)
    {
        var json = $"[{{\"type\":{type},\"id\":17,\"licensePlate\":\"AB-12-CD\",\"location\":{{\"latitude\":52.1,\"longitude\":5.2}}}}]";

        var administrations = JsonConvert.DeserializeObject<List<BaseAdministrationDTO>>(json);

        var vehicle = Assert.IsType<VehicleDTO.LightVehicleDTO>(Assert.Single(administrations));
        Assert.Equal(17, vehicle.Id);
        Assert.Equal("AB-12-CD", vehicle.LicensePlate);
        Assert.Equal(52.1m, vehicle.Location.Latitude);
    }

    // A vehicle streamed with no location gets no place on the map.
    [Fact]
    public void BaseAdministrationJson_WithNoLocation_HasNoLocation()
    {
        var administrations = JsonConvert.DeserializeObject<List<BaseAdministrationDTO>>("[{\"type\":\"LightVehicle\",\"id\":17,\"location\":null}]");

        Assert.False(Assert.Single(administrations).ToEquipmentDTO().HasLocation);
    }
}
