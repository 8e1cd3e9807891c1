/*
 * Drives the logged-in app's map tab against an in-process server and checks that pins, camera,
 * info panel, search, map options, place pins, group filter, route launching and map style follow
 * the server's data and the user's taps. Each test opens a MapTab, which starts the server with a
 * chosen stream interval (an hour unless given), logs in and waits for one vehicle pin per vehicle
 * in the server's fleet snapshot. Taps run on the main thread through AppWithServer.OnMain, and
 * later state is polled with AppWithServer.Until. Expected values are read from the server's
 * store, serialized with web JSON defaults. Disposing the MapTab disposes the app with its server.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using EvdeVik.Helpers.CustomControls;
using EvdeVik.Models;
using EvdeVik.Services;
using EvdeVik.Views;
using EvdeVik.Views.Dialogs;
using EvdeVikServer;
using Maui.GoogleMaps;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices.Sensors;
using Xunit;

namespace EvdeVik.Tests;

/// <summary>The fleet map tab: the first tab after logging in, fed by the server's fleet stream.</summary>
public class MapTests
{
    // Live fleet: the stream's positions become pins at the seeded positions, and a later position moves the pin.
    [Fact]
    public async Task FleetStream_PinsTakeTheServersPositions_AndMoveWithLaterOnes()
    {
        // A 300 ms stream interval lets the driving vehicles move several times within the test;
        // the wait at the end depends on those updates.
        await using var map = await MapTab.OpenAsync(TimeSpan.FromMilliseconds(300));

        // Positions are read from the store now; parked vehicles keep them, so they can be
        // compared with pins directly.
        var fleet = FleetPositions(map.App.Server);
        // Sorted id sets are compared, so the pins' order does not matter but every vehicle needs
        // exactly one pin. A tag that is not a boxed long would throw on the cast.
        Assert.Equal(fleet.Keys.Order(), map.VehiclePins.Select(p => (long)p.Tag).Order());
        // Vehicles 12 and 13 are left out because they drive and can move between the snapshot and
        // the pin read.
        foreach (var parked in new long[] { 11, 14, 15, 16, 17 })
            Assert.Equal(fleet[parked], map.Pin(parked).Position);

        // J-456-TR is driving: each stream message moves its pin to the position the server reports.
        var first = map.Pin(12).Position;
        // Both conditions are needed: equality alone could already hold before any update, and a
        // change alone could be an older position. The server's position is read again on each
        // poll.
        await AppWithServer.Until(() => map.Pin(12).Position != first && map.Pin(12).Position == FleetPositions(map.App.Server)[12]);
    }

    // A tap on a cluster moves the camera so that the cluster's pins fill the view.
    [Fact]
    public async Task ClusterTap_ZoomsToTheClusterBounds()
    {
        await using var map = await MapTab.OpenAsync();
        // Pin 17 lies outside these three pins' bounds, which the last assert relies on.
        var cluster = new[] { map.Pin(13), map.Pin(14), map.Pin(16) };

        // Raises the cluster-tap event as the platform map would.
        await AppWithServer.OnMain(() => map.Map.SendClusterClicked(cluster));

        // FromPositions gives the smallest box around the three positions; the camera should end
        // up on its centre.
        var bounds = Maui.GoogleMaps.Bounds.FromPositions(cluster.Select(p => p.Position));
        await AppWithServer.Until(() => map.Map.CameraPosition.Target == bounds.Center);
        // Shows checks that each pin falls within the visible span, so the zoom did not merely
        // recentre.
        Assert.All(cluster, pin => Assert.True(Shows(map.Map.VisibleRegion, pin.Position)));
        Assert.False(Shows(map.Map.VisibleRegion, map.Pin(17).Position));
    }

    // A tap on a vehicle's pin opens its info panel; a tap on the map closes it.
    [Fact]
    public async Task PinTap_OpensTheInfoPanel_MapTapClearsIt()
    {
        await using var map = await MapTab.OpenAsync();
        // Replaces the device geocoder for the process, so the address fields below get fixed
        // values for any position.
        TestGeocoding.Install();

        await AppWithServer.OnMain(() => map.Map.SendPinClicked(map.Pin(13)));

        // The city line comes from the address lookup; once it is set, the other panel fields are
        // checked.
        await AppWithServer.Until(() => map.ViewModel.SelectedAdministrationCityPostalCode != null);
        Assert.True(map.InfoPanel.IsVisible);
        // The title is the plate followed by the vehicle id in parentheses.
        Assert.Equal("BX-78-LP (13)", map.ViewModel.SelectedAdministrationTitle);
        Assert.Equal("Peeters, Carla", map.ViewModel.SelectedDriverName);
        // The trailing ", " is part of the expected text as the view model builds it from the
        // placemark.
        Assert.Equal("Printerweg 20, ", map.ViewModel.SelectedAdministrationAddress);
        Assert.Equal("3821 AD Amersfoort, NL", map.ViewModel.SelectedAdministrationCityPostalCode);
        var heavy = map.ViewModel.SelectedAdministration;
        // The remaining-time block is active when any of the three driving-time counters is
        // positive.
        Assert.Equal(heavy.DriverDrivingTime > 0 || heavy.DriverDrivingTimeCurrentWeek > 0 || heavy.DriverDrivingTimeCurrentAndPreviousWeek > 0,
            map.ViewModel.IsRemainingDrivingTimeActive);
        // Remaining time today is 540 minutes minus the minutes driven, floored at zero. For
        // example, 125 minutes driven gives 415, shown as 6 h 55 min; 600 driven gives 0, shown as
        // 0 h 0 min.
        var today = TimeSpan.FromMinutes(Math.Max(0, 540 - heavy.DriverDrivingTime));
        // The cast truncates TotalHours, matching the whole-hours display.
        Assert.Equal(((int)today.TotalHours, today.Minutes), (map.ViewModel.RemainingDrivingHoursToday, map.ViewModel.RemainingDrivingMinutesToday));

        // A tap anywhere on the map, here (52, 5), clears the selection.
        await AppWithServer.OnMain(() => map.Map.SendMapClicked(new Position(52, 5)));

        Assert.False(map.InfoPanel.IsVisible);
        Assert.Null(map.ViewModel.SelectedAdministration);
        Assert.Null(map.ViewModel.SelectedAdministrationTitle);
    }

    // Search by name, driver, description or vehicle number; picking a result selects the vehicle; zoom to the fleet.
    [Fact]
    public async Task Search_FindsVehicles_AndPickingOneSelectsIt_ZoomToFleetShowsAll()
    {
        await using var map = await MapTab.OpenAsync();
        var search = map.Page.FindByName<CollectionView>("AdministrationSearchList");

        // The titles are read right after the setter runs, so the search list must be refilled
        // synchronously when the query changes.
        async Task<string[]> Found(string query)
        {
            await AppWithServer.OnMain(() => map.ViewModel.AdministrationQueryString = query);
            return map.ViewModel.AdministrationSearchList.Select(x => x.Title).ToArray();
        }
        // The queries are lower case and partial, so matching ignores case and accepts substrings
        // of the plate, driver, description and vehicle number.
        Assert.Equal(new[] { "GX-123-K" }, await Found("gx-123"));
        Assert.Equal(new[] { "BX-78-LP" }, await Found("peeters"));
        Assert.Equal(new[] { "GX-123-K" }, await Found("golf"));
        Assert.Equal(new[] { "WH-11-ZT" }, await Found("16"));

        // Single requires that the "16" query left exactly one result; setting SelectedItem acts
        // like a user's tap on it.
        await AppWithServer.OnMain(() => search.SelectedItem = map.ViewModel.AdministrationSearchList.Single());

        Assert.Equal(16, map.ViewModel.SelectedAdministration.Id);
        Assert.True(map.InfoPanel.IsVisible);
        Assert.False(search.IsVisible);
        // Picking a result also centres the camera on that vehicle's pin.
        await AppWithServer.Until(() => map.Map.CameraPosition.Target == map.Pin(16).Position);

        await AppWithServer.OnMain(() => map.Page.FindByName<Button>("ZoomToFleetButton").SendClicked());

        Assert.Null(map.ViewModel.SelectedAdministration);
        // Zoom-to-fleet clears the selection and widens the view until every vehicle pin is inside
        // it.
        await AppWithServer.Until(() => map.VehiclePins.All(pin => Shows(map.Map.VisibleRegion, pin.Position)));
    }

    // Street → satellite → hybrid → street, kept in the preferences (a restart shows the kept type); the traffic layer.
    [Fact]
    public async Task MapTypeAndTraffic_Switch_AndTheMapTypeIsKept()
    {
        await using var map = await MapTab.OpenAsync();
        var satellite = map.Page.FindByName<Button>("SatelliteButton");
        var traffic = map.Page.FindByName<Button>("TrafficLayerButton");
        var preferences = map.App.Get<IUserPreferences>();

        // Traffic visibility depends on the GoogleMaps module check (see the next test), so it is
        // awaited before the options panel is opened.
        await AppWithServer.Until(() => map.ViewModel.IsTrafficLayerVisible);
        // The option buttons are only visible while the options panel is open.
        await map.ToggleMapOptions();
        Assert.True(traffic.IsVisible);
        await AppWithServer.OnMain(() => traffic.SendClicked());
        Assert.True(map.Map.IsTrafficEnabled);
        Assert.True(preferences.IsTrafficLayerEnabled);

        var types = new List<MapType>();
        // Starting from Street, each satellite click advances the cycle Satellite, Hybrid, Street.
        for (var i = 0; i < 3; i++)
        {
            await AppWithServer.OnMain(() => satellite.SendClicked());
            types.Add(map.Map.MapType);
        }
        Assert.Equal(new[] { MapType.Satellite, MapType.Hybrid, MapType.Street }, types);
        // A fourth click gives Satellite again; the preference stores the enum as its int value.
        await AppWithServer.OnMain(() => satellite.SendClicked());
        Assert.Equal((int)MapType.Satellite, preferences.SelectedMapType);

        // After the restart, OnTabs wraps the new map page once its pins are back; the map type
        // and traffic layer must come from the preferences.
        map.App.Restart();
        await map.App.WaitForMainTabs();
        var restarted = await MapTab.OnTabs(map.App);
        Assert.Equal(MapType.Satellite, restarted.Map.MapType);
        Assert.True(restarted.Map.IsTrafficEnabled);
    }

    // The traffic layer is offered only with the GoogleMaps software module.
    [Fact]
    public async Task TrafficLayer_IsNotOffered_WithoutTheGoogleMapsModule()
    {
        // The seed is copied from the test output folder, GoogleMaps is removed from the first
        // account's modules, and the result is written to a temp file with a unique name so other
        // tests keep the full seed.
        var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
        var modules = seed["accounts"][0]["modules"].AsArray();
        // Single throws unless the seed lists GoogleMaps exactly once.
        modules.Remove(modules.Single(m => (string)m == "GoogleMaps"));
        var seedPath = Path.Combine(Path.GetTempPath(), $"evdevik-seed-{Guid.NewGuid():N}.json");
        File.WriteAllText(seedPath, seed.ToJsonString());
        try
        {
            // The MapTab is disposed at the end of the try block, so the server has stopped before
            // the finally deletes its seed file.
            await using var map = await MapTab.OpenAsync(seedPath: seedPath);
            await map.ToggleMapOptions();

            // Asks the authorization service directly, to show that the edited seed took effect.
            Assert.False(await map.App.Get<IAuthorizationService>().AuthorizeSoftwareModule(AuthorizationSoftwareModule.GoogleMaps));
            Assert.False(map.ViewModel.IsTrafficLayerVisible);
            Assert.False(map.Page.FindByName<Button>("TrafficLayerButton").IsVisible);
        }
        finally
        {
            File.Delete(seedPath);
        }
    }

    // Points of interest: the places button shows them as place pins (a tap shows the place), and hides them again.
    [Fact]
    public async Task Places_ShowAsPins_AndATapShowsThePlace()
    {
        await using var map = await MapTab.OpenAsync();
        // Web defaults give camelCase names, which the id and location lookups below rely on.
        var places = Json(map.App.Server.Store.PoiDtos());
        await map.ToggleMapOptions();
        var button = map.Page.FindByName<Button>("LocationsButton");

        await AppWithServer.OnMain(() => button.SendClicked());

        // The pin count must match first; each place is then matched to its pin by tag.
        await AppWithServer.Until(() => map.PlacePins.Count() == places.GetArrayLength());
        foreach (var place in places.EnumerateArray())
        {
            var pin = map.PlacePins.Single(p => (long)p.Tag == place.GetProperty("id").GetInt64());
            var location = place.GetProperty("location");
            Assert.Equal(new Position(location.GetProperty("latitude").GetDouble(), location.GetProperty("longitude").GetDouble()), pin.Position);
        }
        // A place pin opens the same info panel, with the place's name, id and its own address
        // text rather than a geocoded one.
        await AppWithServer.OnMain(() => map.Map.SendPinClicked(map.PlacePins.Single(p => (long)p.Tag == 2)));
        Assert.Equal("Depot Amersfoort (2)", map.ViewModel.SelectedAdministrationTitle);
        Assert.Equal("Printerweg 20 Amersfoort", map.ViewModel.SelectedAdministrationAddress);
        Assert.True(map.InfoPanel.IsVisible);

        // A second click on the places button removes all place pins.
        await AppWithServer.OnMain(() => button.SendClicked());
        await AppWithServer.Until(() => !map.PlacePins.Any());
    }

    // Group filter: the groups button opens the selection dialog; the chosen groups' vehicles keep their pins, also after
    // live updates, and the dialog opened again shows the chosen groups marked.
    [Fact]
    public async Task GroupFilter_ThroughTheSelectionDialog_ShowsOnlyTheChosenGroups()
    {
        // Live updates every 300 ms are needed to show that the filter survives them.
        await using var map = await MapTab.OpenAsync(TimeSpan.FromMilliseconds(300));
        await map.ToggleMapOptions();
        // All three groups must be loaded before the dialog is opened, or it would list fewer.
        await AppWithServer.Until(() => map.ViewModel.GroupCollection.Count == 3);

        await AppWithServer.OnMain(() => map.Page.FindByName<Button>("GroupSelectionButton").SendClicked());
        var dialog = await TripDetailTests.WaitForDialog(map.App.Host);
        Assert.Equal(new[] { "Logistics", "Sales", "Service" }, dialog.ListItems.Select(x => x.Title).Order());
        foreach (var group in new[] { "Sales", "Logistics" })
        {
            // Each pick toggles the group; the dialog resets SelectedSearchItem to null once it
            // has taken the pick, so the next pick waits for that.
            await AppWithServer.OnMain(() => dialog.SelectedSearchItem = dialog.SearchItems.Single(x => x.Title == group));
            await AppWithServer.Until(() => dialog.SelectedSearchItem == null);
        }
        // Confirm is called on the dialog shown by the topmost modal page.
        await AppWithServer.OnMain(() => ((SelectionListDialog)((ContentPage)map.App.Host.Window.Navigation.ModalStack.Last()).Content).Confirm());

        // The vehicles of Logistics and Sales.
        long[] chosen = [11, 13, 14, 17];
        await AppWithServer.Until(() => map.VehiclePins.Select(p => (long)p.Tag).Order().SequenceEqual(chosen));
        // Two live updates later (the driving BX-78-LP moves twice) the other groups' vehicles are still without pins.
        for (var i = 0; i < 2; i++)
        {
            // Each wait starts from the pin's current position, so two separate updates must
            // arrive.
            var at = map.Pin(13).Position;
            await AppWithServer.Until(() => map.Pin(13).Position != at);
        }
        // The filter must still hold after the updates.
        Assert.Equal(chosen, map.VehiclePins.Select(p => (long)p.Tag).Order());

        await AppWithServer.OnMain(() => map.Page.FindByName<Button>("GroupSelectionButton").SendClicked());
        dialog = await TripDetailTests.WaitForDialog(map.App.Host);
        // The reopened dialog must mark the groups chosen before.
        Assert.Equal(new[] { "Logistics", "Sales" }, dialog.ListItems.Where(x => x.IsSelected).Select(x => x.Title).Order());

        // A second, different choice after those updates: only Service's vehicles, also after a further update.
        foreach (var group in new[] { "Sales", "Logistics", "Service" })
        {
            // Sales and Logistics are selected, so picking them again clears them, and Service is
            // added.
            await AppWithServer.OnMain(() => dialog.SelectedSearchItem = dialog.SearchItems.Single(x => x.Title == group));
            await AppWithServer.Until(() => dialog.SelectedSearchItem == null);
        }
        await AppWithServer.OnMain(() => ((SelectionListDialog)((ContentPage)map.App.Host.Window.Navigation.ModalStack.Last()).Content).Confirm());
        long[] service = [12, 15, 16];
        // All Service pins must appear before the exact check below.
        await AppWithServer.Until(() => service.All(id => map.VehiclePins.Any(p => (long)p.Tag == id)));
        // A new entry for vehicle 13 in the collection shows that a live update arrived; 13 is not
        // in Service, so that update must not bring its pin back.
        var before = map.ViewModel.AdministrationCollection.Single(x => x.Id == 13);
        await AppWithServer.Until(() => map.ViewModel.AdministrationCollection.Single(x => x.Id == 13) != before);
        // Exactly the Service vehicles keep pins after that update.
        Assert.Equal(service, map.VehiclePins.Select(p => (long)p.Tag).Order());
    }

    // Navigate: the launcher is asked for the map app with the selected vehicle's (or place's) position.
    [Fact]
    public async Task StartRoute_OpensTheMapAppAtTheSelectedVehicleOrPlace()
    {
        await using var map = await MapTab.OpenAsync();
        var route = map.Page.FindByName<Button>("StartRouteButton");
        // Opened is process-wide, so it is cleared to count only this test's two launches.
        MauiHost.Platform.Opened.Clear();

        await AppWithServer.OnMain(() => map.Map.SendPinClicked(map.Pin(15)));
        await AppWithServer.OnMain(() => route.SendClicked());
        // Clears the vehicle selection before the place is picked.
        await AppWithServer.OnMain(() => map.Map.SendMapClicked(new Position(52, 5)));
        // SendClicked works without the options panel open, so the panel is not toggled here.
        await AppWithServer.OnMain(() => map.Page.FindByName<Button>("LocationsButton").SendClicked());
        await AppWithServer.Until(() => map.PlacePins.Any(p => (long)p.Tag == 1));
        await AppWithServer.OnMain(() => map.Map.SendPinClicked(map.PlacePins.Single(p => (long)p.Tag == 1)));
        await AppWithServer.OnMain(() => route.SendClicked());

        await AppWithServer.Until(() => MauiHost.Platform.Opened.Count == 2);
        // Each entry is "By Target"; the targets are geo: URIs with latitude and longitude,
        // vehicle 15's first and place 1's second.
        Assert.Equal(new[] { "Map geo:52.088,5.1115", "Map geo:52.0878,5.112" }, MauiHost.Platform.Opened.Select(x => $"{x.By} {x.Target}"));
    }

    // Dark app theme → the dark map style (MapStyle.json); light → the default style.
    [Fact]
    public async Task DarkTheme_GivesTheDarkMapStyle()
    {
        await using var map = await MapTab.OpenAsync();
        // The map starts with no style under the light or default theme.
        Assert.Null(map.Map.MapStyle);

        await AppWithServer.OnMain(() => Application.Current.UserAppTheme = AppTheme.Dark);
        await AppWithServer.Until(() => map.Map.MapStyle != null);
        // Only a key of the style JSON is checked, not the whole document.
        Assert.Contains("\"geometry\"", map.Map.MapStyle.JsonStyle);

        await AppWithServer.OnMain(() => Application.Current.UserAppTheme = AppTheme.Light);
        await AppWithServer.Until(() => map.Map.MapStyle == null);
    }

    /// <summary>
    /// A position is shown when it lies within half the latitude and longitude spans of the
    /// region's centre. For example, centre (52, 5) with a 0.2° latitude span accepts latitudes
    /// 51.9 to 52.1. The span is not wrapped at the 180th meridian.
    /// </summary>
    private static bool Shows(MapSpan region, Position position) =>
        Math.Abs(position.Latitude - region.Center.Latitude) <= region.LatitudeDegrees / 2
        && Math.Abs(position.Longitude - region.Center.Longitude) <= region.LongitudeDegrees / 2;

    /// <summary>
    /// Web defaults camelCase the property names, so lookups use "id", "location" and so on.
    /// </summary>
    private static JsonElement Json(object value) => JsonSerializer.SerializeToElement(value, new JsonSerializerOptions(JsonSerializerDefaults.Web));

    /// <summary>Vehicle id → position, as the server's fleet stream reports them now.</summary>
    private static Dictionary<long, Position> FleetPositions(RunningServer server) =>
        Json(server.Store.FleetSnapshot(null, null)).EnumerateArray().ToDictionary(
            x => x.GetProperty("id").GetInt64(),
            x => new Position(x.GetProperty("location").GetProperty("latitude").GetDouble(), x.GetProperty("location").GetProperty("longitude").GetDouble()));

    /// <summary>The logged-in app on its map tab, once the fleet's pins are on the map.</summary>
    private sealed class MapTab : IAsyncDisposable
    {
        public AppWithServer App { get; private init; }
        public MapPage Page { get; private init; }
        public MapViewModel ViewModel => (MapViewModel)Page.BindingContext;
        public CustomClusteredMap Map => Page.FindByName<CustomClusteredMap>("TrackingMap");
        public View InfoPanel => Page.FindByName<View>("InfoPanel");
        /// <summary>
        /// ToList copies the pin collection before filtering, so enumeration is not disturbed when
        /// a stream update changes the pins. Generic pins are vehicles and Place pins are points of
        /// interest.
        /// </summary>
        public IEnumerable<Pin> VehiclePins => Map.Pins.ToList().Where(p => p.Type == PinType.Generic);
        public IEnumerable<Pin> PlacePins => Map.Pins.ToList().Where(p => p.Type == PinType.Place);
        /// <summary>
        /// Single throws if a vehicle has no pin or more than one.
        /// </summary>
        public Pin Pin(long vehicleId) => VehiclePins.Single(p => (long)p.Tag == vehicleId);

        /// <summary>
        /// The options toggle is a button found by its x:Name and clicked on the main thread.
        /// </summary>
        public Task ToggleMapOptions() => AppWithServer.OnMain(() => Page.FindByName<Button>("MapOptionsToggleButton").SendClicked());

        /// <summary>Starts the server (its stream and movement every streamInterval, default: once; seeded from seedPath) and logs in.</summary>
        public static async Task<MapTab> OpenAsync(TimeSpan? streamInterval = null, string seedPath = null)
        {
            var app = await AppWithServer.StartLoggedInAsync(configure: o =>
            {
                // One hour by default, so the stream does not update again during a normal test.
                o.StreamInterval = streamInterval ?? TimeSpan.FromHours(1);
                // A null seed path keeps the server's default seed.
                o.SeedPath = seedPath ?? o.SeedPath;
            });
            return await OnTabs(app);
        }

        public static async Task<MapTab> OnTabs(AppWithServer app)
        {
            var page = await app.Host.WaitForPage<MapPage>();
            var map = new MapTab { App = app, Page = page };
            // One pin is expected per vehicle in the store's unfiltered fleet snapshot.
            var expected = app.Server.Store.FleetSnapshot(null, null).Count;
            // The message reports the current pin count if the wait fails.
            await AppWithServer.Until(() => map.VehiclePins.Count() == expected, what: () => $"{expected} vehicle pins (there are {map.VehiclePins.Count()})");
            return map;
        }

        /// <summary>
        /// Disposing the tab disposes the app, which stops its server.
        /// </summary>
        public ValueTask DisposeAsync() => App.DisposeAsync();
    }

    /// <summary>The device's geocoder: every position is at Printerweg 20, Amersfoort (MauiHost's has no addresses).</summary>
    private sealed class TestGeocoding : IGeocoding
    {
        /// <summary>
        /// Geocoding's current implementation is set through its static SetCurrent method, found by
        /// reflection whether it is public or not. It stays installed for the rest of the process.
        /// </summary>
        public static void Install() =>
            typeof(Geocoding).GetMethod("SetCurrent", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(null, [new TestGeocoding()]);

        /// <summary>
        /// Every lookup returns a single placemark carrying the queried location.
        /// </summary>
        public Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude) =>
            Task.FromResult<IEnumerable<Placemark>>([new Placemark
            {
                Thoroughfare = "Printerweg", SubThoroughfare = "20", PostalCode = "3821 AD", Locality = "Amersfoort",
                CountryName = "Netherlands", CountryCode = "NL", Location = new Location(latitude, longitude),
            }]);

        /// <summary>
        /// Address lookups find no locations.
        /// </summary>
        public Task<IEnumerable<Location>> GetLocationsAsync(string address) => Task.FromResult(Enumerable.Empty<Location>());
    }
}
