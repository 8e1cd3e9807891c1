/*
 * Each test starts a logged-in app against its own seeded server through AppWithServer, opens a
 * tab with the helpers at the bottom, and acts on the UI or view models inside
 * AppWithServer.OnMain. Loading, refresh, search and saves finish asynchronously, so results are
 * awaited by polling with AppWithServer.Until rather than read straight after the action. Outcomes
 * are checked twice where it matters: once on the view model or page, and once on the server
 * through IApiManager. A detail page can only be opened from the list, because OpenDetail selects
 * a row of the list's view model; alerts are found and answered through WaitForAlert.
 */
using System.Reflection;
using System.Text.Json.Nodes;
using EvdeVik.ApiService;
using EvdeVik.Models;
using EvdeVik.Models.Checklist;
using EvdeVik.Resx;
using EvdeVik.Views;
using EvdeVik.Views.Dialogs;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices.Sensors;
using Xunit;

namespace EvdeVik.Tests;

// The Administrations tab from the app's start against the replacement server (seed.json): the list, one vehicle's
// detail with its live position and sensors, editing and saving, and a vehicle without a device from the inspection.
public class AdministrationsTests
{
    // Seeded vehicles that are not assets: 11 Golf, 12 Corolla, 13 DAF, 14 trailer, 15 e-bike, 16 compressor, 18 Transit.
    static readonly long[] SeededVehicles = [11, 12, 13, 14, 15, 16, 18];

    /// <summary>
    /// The Golf's expected position, time and mileage are read from the same API the app uses
    /// instead of being copied from seed.json.
    /// </summary>
    [Fact]
    public async Task List_ShowsTheVehiclesWithLastPositionUpdateTimeAndMileage_AndTheAssets()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();

        var (page, vm) = await OpenAdministrationsTab(app);

        // Assert.Same shows that the page's CollectionView is bound to the view model's own
        // collection, not to a copy of it.
        Assert.Same(vm.AdministrationsList, page.FindByName<CollectionView>("AdministrationsListView").ItemsSource);
        // Sorting the ids first makes the check independent of the list's current sort order.
        Assert.Equal(SeededVehicles, vm.AdministrationsList.Select(x => x.Id).Order());
        var golf = vm.AdministrationsList.Single(x => x.Id == 11);
        // LastUpdateString is filled only after the last trip has loaded, which can be later than
        // the list itself, so the test waits for it.
        await AppWithServer.Until(() => golf.LastUpdateString != null, what: () => "the Golf's last trip");
        // GetLastTripOfAdministrations takes a list of ids and returns the trips keyed by id; [11]
        // asks for the Golf alone.
        var lastTrip = (await app.Get<IApiManager>().GetLastTripOfAdministrations([11]))[11];
        Assert.Equal(lastTrip.To.Address.ToString(), golf.LocationString);
        Assert.Equal(lastTrip.To.DateTime, golf.LastTripDateTime);
        // Only the end of the string is fixed: it must finish with the trip's short time, whatever
        // text comes before it.
        Assert.EndsWith(lastTrip.To.DateTime.Value.ToShortTimeString(), golf.LastUpdateString);
        Assert.Equal(lastTrip.To.Odometer, golf.Mileage);
        // A row built from the ItemTemplate and bound to the Golf by hand shows whether the
        // template displays LocationString in one of its labels.
        var row = (View)page.FindByName<CollectionView>("AdministrationsListView").ItemTemplate.CreateContent();
        row.BindingContext = golf;
        Assert.Contains(row.GetVisualTreeDescendants().OfType<Label>(), label => label.Text == golf.LocationString);

        // Switching to assets fills AssetsList from the server, and the seed holds one asset.
        await AppWithServer.OnMain(() => vm.ShowAssetsCommand.Execute(null));
        await AppWithServer.Until(() => vm.AssetsList.Count == 1);
        Assert.Equal("Container 7", vm.AssetsList[0].Description);
        Assert.True(page.FindByName<CollectionView>("AssetsList").IsVisible);
    }

    [Fact]
    public async Task List_RefreshesFiltersSortsGroupsAndSearches()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await OpenAdministrationsTab(app);
        List<long> Shown() => vm.AdministrationsList.Select(x => x.Id).ToList();

        // Pull to refresh (the pull sets IsRefreshing, which runs the command once) brings a vehicle added on the server meanwhile.
        var added = await app.Get<IApiManager>().CreateVehicleWithoutDevice(new Administration { LicensePlate = "AA-001-Z" });
        // Setting IsRefreshing on the RefreshView acts like the user's pull. Waiting for
        // vm.IsRefreshing to go false as well makes sure the refresh command has finished.
        await AppWithServer.OnMain(() => page.FindByName<RefreshView>("ListRefreshView").IsRefreshing = true);
        await AppWithServer.Until(() => Shown().Contains(added.Id) && !vm.IsRefreshing);

        // Active: engine running (seed: 12 and 13); inactive: the others.
        await AppWithServer.OnMain(() => vm.ShowActiveCommand.Execute(null));
        // Sorting the ids first keeps the list's sort order out of the filter check.
        await AppWithServer.Until(() => Shown().Order().SequenceEqual([12, 13]));
        await AppWithServer.OnMain(() => vm.ShowInactiveCommand.Execute(null));
        // Worked count: the 7 seeded vehicles plus AA-001-Z make 8, and removing the running 12
        // and 13 leaves 6.
        await AppWithServer.Until(() => Shown().Count == 6 && !Shown().Contains(12));
        await AppWithServer.OnMain(() => vm.ShowAllCommand.Execute(null));

        // Sort with the panel's radio buttons.
        await AppWithServer.OnMain(() => page.FindByName<RadioButton>("SortLicensePlateRadioButton").IsChecked = true);
        // The radio button sets SelectedSortingType at once, so this is asserted without waiting;
        // the reordering itself comes later.
        Assert.Equal(AdministrationSortingType.LicensePlate, vm.SelectedSortingType);
        // The list counts as sorted when its plate strings equal their own ordered copy. Requiring
        // all 8 vehicles keeps an empty or partly loaded list from passing.
        await AppWithServer.Until(() => vm.AdministrationsList.Select(x => x.ToString()).SequenceEqual(vm.AdministrationsList.Select(x => x.ToString()).Order()) && Shown().Count == 8);
        await AppWithServer.OnMain(() => page.FindByName<RadioButton>("SortSpeedRadioButton").IsChecked = true);
        // Sorting by speed puts the fastest first, so the speeds must equal their descending
        // order.
        await AppWithServer.Until(() => vm.AdministrationsList.Select(x => x.Speed).SequenceEqual(vm.AdministrationsList.Select(x => x.Speed).OrderDescending()));

        // Group "Sales" holds the Golf only.
        await AppWithServer.OnMain(() => vm.OpenGroupSelectionCommand.Execute(null));
        Assert.True(page.FindByName<VerticalStackLayout>("GroupOptions").IsVisible);
        // Only the Golf (11) belongs to "Sales", so the list narrows to [11].
        await AppWithServer.OnMain(() => vm.SelectGroupCommand.Execute(vm.GroupCollection.Single(g => g.Name == "Sales")));
        await AppWithServer.Until(() => Shown().SequenceEqual([11]));
        // Choosing the same group a second time removes the filter. The search below finds the
        // Corolla (12), which is outside "Sales", and cancelling it brings back all 8.
        await AppWithServer.OnMain(() => vm.SelectGroupCommand.Execute(vm.GroupCollection.Single(g => g.Name == "Sales")));

        // Search (after the typing pause) on description, and cancel.
        await AppWithServer.OnMain(() => page.FindByName<SearchBar>("SearchBarEntry").Text = "corolla");
        await AppWithServer.Until(() => Shown().SequenceEqual([12]));
        await AppWithServer.OnMain(() => vm.CancelSearchCommand.Execute(null));
        await AppWithServer.Until(() => Shown().Count == 8);
    }

    // Opening a vehicle shows its live position (the pin follows the administration stream), its sensors and address.
    [Fact]
    public async Task Detail_ShowsTheLivePositionSensorsAndAddress()
    {
        // A short stream interval lets the pin move several times within the wait.
        await using var app = await AppWithServer.StartLoggedInAsync(configure: o => o.StreamInterval = TimeSpan.FromMilliseconds(150));
        // The geocoder is replaced before the detail opens, so the address lookup uses
        // OnePlaceGeocoder.
        SetGeocoder(new OnePlaceGeocoder());
        var (_, list) = await OpenAdministrationsTab(app);

        var (page, vm) = await OpenDetail(app, list, 12);

        var map = page.FindByName<Maui.GoogleMaps.Map>("AdministrationMap");
        // The pin arrives with the first position from the stream.
        await AppWithServer.Until(() => map.Pins.Count == 1, what: () => "the vehicle's pin");
        var first = map.Pins[0].Position;
        // The first position is kept so the test can wait for a later stream update to move the
        // pin.
        await AppWithServer.Until(() => map.Pins[0].Position != first, what: () => "the pin to move");
        // After the move, the pin's latitude equals the latitude the view model holds for the
        // vehicle.
        Assert.Equal(vm.CurrentEquipment.Location.LatitudeDouble, map.Pins[0].Position.Latitude);

        // The fuel level sensor reads 41 only once the sensor data has arrived, so the test waits
        // for it.
        await AppWithServer.Until(() => vm.SignalCollection.Any(s => s.Title == "Fuel level" && s.CurrentValue == 41), what: () => "the fuel level sensor");
        Assert.Contains(vm.SignalCollection, s => s.Title == "Speed");

        await AppWithServer.Until(() => vm.LocationAddress != null);
        // Worked example: OnePlaceGeocoder's Thoroughfare "Croeselaan" and SubThoroughfare "1"
        // form the street line, and "3521 BJ", "Utrecht" and "NL" form "3521 BJ Utrecht, NL".
        Assert.Equal("Croeselaan 1", vm.LocationAddress);
        Assert.Equal("3521 BJ Utrecht, NL", vm.LocationCityPostalCode);
    }

    [Fact]
    public async Task Detail_WithoutTheViewRight_ShowsTheMessageAndStaysOnTheList()
    {
        // The manager right set is copied from seed.json without "Administration_View" and written
        // to a temp file with a unique name. The finally block deletes that file even when an
        // assertion fails.
        var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
        var rights = seed["rightSets"]["manager"].AsArray();
        rights.Remove(rights.First(r => (string)r == "Administration_View"));
        var seedPath = Path.Combine(Path.GetTempPath(), $"seed-{Guid.NewGuid():N}.json");
        File.WriteAllText(seedPath, seed.ToJsonString());
        try
        {
            await using var app = await AppWithServer.StartLoggedInAsync(configure: o => o.SeedPath = seedPath);
            var (page, list) = await OpenAdministrationsTab(app);

            // Selecting a row is how the list opens a detail; without the right, the app shows an
            // alert instead.
            await AppWithServer.OnMain(() => list.SelectedAdministration = list.AdministrationsList.Single(x => x.Id == 11));

            var alert = await WaitForAlert(app);
            Assert.Equal("This user has no rights to view this administration.", alert.Message);
            // The list page is still the current page, so no detail page was pushed.
            Assert.Same(page, app.CurrentPage);
        }
        finally
        {
            File.Delete(seedPath);
        }
    }

    // Edit the fields, choose the driver in the selection dialog, save: the server keeps it and the detail closes.
    [Fact]
    public async Task Detail_EditChooseDriverAndSave_StoresTheVehicle()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (listPage, list) = await OpenAdministrationsTab(app);
        var (page, vm) = await OpenDetail(app, list, 11);
        // The edits are made only after the page allows editing and saving; text typed before that
        // could be overwritten when the page loads.
        await AppWithServer.Until(() => vm.CanEdit && vm.SaveCommand.CanExecute(null));

        await AppWithServer.OnMain(() =>
        {
            page.FindByName<Entry>("LicensePlateEntry").Text = "GX-999-K";
            page.FindByName<Entry>("CodeEntry").Text = "111";
            page.FindByName<Entry>("MakeEntry").Text = "VW";
            page.FindByName<Entry>("ModelEntry").Text = "Golf Variant";
            page.FindByName<Entry>("DescriptionEntry").Text = "Pool car";
            page.FindByName<Entry>("MileageEntry").Text = "30000";
        });

        // Focusing the driver entry opens the driver selection dialog.
        // TripDetailTests.WaitForDialog waits until that dialog is shown.
        await AppWithServer.OnMain(() => vm.DriverEntryFocusedCommand.Execute(null));
        var dialog = await TripDetailTests.WaitForDialog(app.Host);
        await AppWithServer.Until(() => dialog.SearchItems.Any(x => x.Title == "Carla Peeters"));
        await AppWithServer.OnMain(() => dialog.SelectedSearchItem = dialog.SearchItems.First(x => x.Title == "Carla Peeters"));
        // Selecting a person in the dialog closes it and sets the page's driver name.
        await AppWithServer.Until(() => vm.SelectedDriverString == "Carla Peeters");

        // ExecuteAsync is awaited on the main thread, so by the time it returns the save has
        // finished and the page has closed.
        await AppWithServer.OnMain(() => vm.SaveCommand.ExecuteAsync());

        Assert.Same(listPage, app.CurrentPage);
        var api = app.Get<IApiManager>();
        var saved = await api.GetEquipment(11);
        // Worked mapping from the page to the server: the license plate goes into SerialNumber,
        // code "111" into VehicleNumber 111, mileage "30000" into Odometer 30000, and Carla
        // Peeters into DriverId 3.
        Assert.Equal(("GX-999-K", 111, "VW", "Golf Variant", "Pool car", 30000m, 3L),
            (saved.EquipmentHeader.SerialNumber, saved.EquipmentHeader.VehicleNumber, saved.EquipmentHeader.Make, saved.EquipmentHeader.Model, saved.Description, saved.Odometer, saved.DriverId));
        // The administration record on the server gets the same driver as its EmployeeId.
        Assert.Equal(3, (await api.GetAdministration(11)).EmployeeId);
    }

    [Fact]
    public async Task Detail_ClearTheDriverAndSave_UnassignsTheDriver()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (_, list) = await OpenAdministrationsTab(app);
        var (_, vm) = await OpenDetail(app, list, 11);
        await AppWithServer.Until(() => vm.CanEdit);
        // Anna de Vries is the Golf's driver in the seed.
        Assert.Equal("Anna de Vries", vm.SelectedDriverString);

        await AppWithServer.OnMain(() => vm.DriverSelectionClearCommand.Execute(null));
        await AppWithServer.OnMain(() => vm.SaveCommand.ExecuteAsync());

        Assert.Null(vm.SelectedDriverString);
        // After the driver is cleared, the server stores EmployeeId 0.
        Assert.Equal(0, (await app.Get<IApiManager>().GetAdministration(11)).EmployeeId);
    }

    // Cancel after a change asks whether to discard: "Cancel" stays, "OK" closes without saving and the list keeps the server's vehicle.
    [Fact]
    public async Task Detail_CancelAfterAChange_AsksToDiscard()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (listPage, list) = await OpenAdministrationsTab(app);
        var (page, vm) = await OpenDetail(app, list, 11);
        await AppWithServer.Until(() => vm.CanEdit);
        await AppWithServer.OnMain(() => vm.Make = "Changed");

        // The cancel task is started but not awaited, because it finishes only after the question
        // is answered.
        var cancelled = AppWithServer.OnMain(() => vm.CancelCommand.ExecuteAsync());
        var question = await WaitForAlert(app);
        Assert.Equal(AppResources.ResourceManager.GetString("DiscardChanges"), question.Title);
        await AppWithServer.OnMain(() => question.SetResult(false));
        // The cancel task completes only once the answer has been given.
        await cancelled;
        Assert.Same(page, app.CurrentPage);

        cancelled = AppWithServer.OnMain(() => vm.CancelCommand.ExecuteAsync());
        var discard = await WaitForAlert(app);
        await AppWithServer.OnMain(() => discard.SetResult(true));
        await cancelled;
        Assert.Same(listPage, app.CurrentPage);
        // "Volkswagen" is the Golf's make in the seed. Checking both the server and the list shows
        // that the change to "Changed" was neither saved nor left in the list.
        Assert.Equal("Volkswagen", (await app.Get<IApiManager>().GetEquipment(11)).EquipmentHeader.Make);
        Assert.Equal("Volkswagen", list.AdministrationsList.Single(x => x.Id == 11).EquipmentHeader.Make);
    }

    // A save the server refuses (here it no longer accepts the session) shows an error and keeps the page and its edit.
    [Fact]
    public async Task Detail_SaveFailure_ShowsTheError_AndKeepsTheEdit()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (_, list) = await OpenAdministrationsTab(app);
        var (page, vm) = await OpenDetail(app, list, 11);
        await AppWithServer.Until(() => vm.CanEdit);
        await AppWithServer.OnMain(() => vm.Make = "Changed");

        // Moving the server's token clock a year ahead makes it reject the current session token,
        // so the save fails.
        app.Server.Tokens.UtcNow = () => DateTime.UtcNow.AddYears(1);
        var save = AppWithServer.OnMain(() => vm.SaveCommand.ExecuteAsync());
        var error = await WaitForAlert(app);
        Assert.Equal(AppResources.ResourceManager.GetString("Error"), error.Title);
        await AppWithServer.OnMain(() => error.SetResult(true));
        // The save task returns only after the error alert has been answered.
        await save;
        Assert.Same(page, app.CurrentPage);
        // The view model still holds the unsaved value.
        Assert.Equal("Changed", vm.Make);
    }

    // The inspection's "add a vehicle" opens the create dialog; the new vehicle comes from CreateVehicleWithoutDevice.
    [Fact]
    public async Task Inspection_CreateVehicleWithoutDevice_AddsAndSelectsTheNewVehicle()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var vm = await OpenInspectionTab(app);

        var dialog = await ShowCreateDialog(app, vm);
        await AppWithServer.OnMain(() =>
        {
            dialog.FindByName<Entry>("LicensePlateEntry").Text = "NB-77-XY";
            // The type is chosen and the button clicked in one main-thread action, so the dialog
            // reads both fields when Add runs.
            dialog.FindByName<Picker>("TypePicker").SelectedItem = AdministrationType.HeavyVehicle;
            dialog.FindByName<Button>("AddButton").SendClicked();
        });

        // The new vehicle shows up only after the server has created it, so the test waits for it.
        await AppWithServer.Until(() => vm.AdministrationCollection.Any(x => x?.LicensePlate == "NB-77-XY"), what: () => "the new vehicle");
        var created = vm.AdministrationCollection.Single(x => x.LicensePlate == "NB-77-XY");
        Assert.Equal(AdministrationType.HeavyVehicle, created.Type);
        // The new vehicle also becomes the selection of the first checklist item, which is the
        // vehicle item.
        Assert.Same(created, ((ChecklistAdministrationItem)vm.ChecklistItems[0]).SelectedAdministration);
        // The server's own list shows the same id and plate as the app.
        Assert.Contains(await app.Get<IApiManager>().GetAdministrations(), x => x.Id == created.Id && x.LicensePlate == "NB-77-XY");
    }

    [Fact]
    public async Task Inspection_CreateVehicleWithoutDevice_WhenTheServerRefuses_AddsNothing()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var failures = new ErrorLog();
        // ErrorLog, added to the app's logger factory, collects every error line the app writes
        // from here on.
        app.Get<ILoggerFactory>().AddProvider(failures);
        var vm = await OpenInspectionTab(app);
        var before = vm.AdministrationCollection.ToList();

        var dialog = await ShowCreateDialog(app, vm);
        // Closing the dialog directly with a blank plate skips the Add button and hands the server
        // a vehicle it rejects.
        await AppWithServer.OnMain(() => dialog.Close(new Administration { LicensePlate = " " }));

        // The refusal shows only as an error log line naming CreateVehicleWithoutDevice, so the
        // test waits for that line.
        await AppWithServer.Until(() => failures.Messages.Any(m => m.Contains("<CreateVehicleWithoutDevice>")), what: () => "the refused create");
        // The collection is compared item by item with the snapshot taken before the dialog
        // opened.
        Assert.Equal(before, vm.AdministrationCollection);
    }

    // ------------------------------------------------------------------------------------------------------------

    static async Task<(AdministrationsPage Page, AdministrationsViewModel ViewModel)> OpenAdministrationsTab(AppWithServer app)
    {
        // The test waits until the list is filled and IsBusy is false, so no load is still running
        // when the test acts.
        var vm = app.Tab<AdministrationsViewModel>();
        await app.ShowTab(vm);
        var page = await app.Host.WaitForPage<AdministrationsPage>();
        await AppWithServer.Until(() => vm.AdministrationsList.Count > 0 && !vm.IsBusy, what: () => "the administrations");
        return (page, vm);
    }

    static async Task<(AdministrationDetailPage Page, AdministrationDetailViewModel ViewModel)> OpenDetail(AppWithServer app, AdministrationsViewModel list, long id)
    {
        // Selecting a row in the list's view model navigates to the detail page. The page's
        // BindingContext is its view model.
        await AppWithServer.OnMain(() => list.SelectedAdministration = list.AdministrationsList.Single(x => x.Id == id));
        var page = await app.Host.WaitForPage<AdministrationDetailPage>();
        var vm = (AdministrationDetailViewModel)page.BindingContext;
        // The test waits for the view model to be initialized with the requested vehicle, since
        // the page can appear before its data has loaded.
        await AppWithServer.Until(() => vm.IsInitialized && vm.CurrentEquipment?.Id == id);
        return (page, vm);
    }

    static async Task<VehicleInspectionViewModel> OpenInspectionTab(AppWithServer app)
    {
        var vm = app.Tab<VehicleInspectionViewModel>();
        await app.ShowTab(vm);
        // The tab is ready once the create command can run, vehicles are loaded and it is no
        // longer busy.
        await AppWithServer.Until(() => vm.CreateAdministrationCommand.CanExecute(null) && vm.AdministrationCollection.Count > 0 && !vm.IsBusy, what: () => "the inspection tab");
        return vm;
    }

    static async Task<CreateAdministrationDialog> ShowCreateDialog(AppWithServer app, VehicleInspectionViewModel vm)
    {
        await AppWithServer.OnMain(() => vm.CreateAdministrationCommand.Execute(null));
        // The dialog opens as modal ContentPage content, so the test waits for the top of the
        // modal stack to hold it.
        await AppWithServer.Until(() => app.Host.Window.Navigation.ModalStack.LastOrDefault() is ContentPage { Content: CreateAdministrationDialog });
        var dialog = (CreateAdministrationDialog)((ContentPage)app.Host.Window.Navigation.ModalStack.Last()).Content;
        // The dialog's view model title shows it was opened for adding a new vehicle.
        Assert.Equal(AppResources.ResourceManager.GetString("AddNewAdministration"), ((CreateAdministrationDialogViewModel)dialog.BindingContext).Title);
        return dialog;
    }

    /// <summary>
    /// The alert the app asked for and that waits for its answer. The app shows alerts through DisplayAlert on the
    /// main page, which, with no platform to draw it, keeps the request among the page's pending actions.
    /// </summary>
    static async Task<AlertArguments> WaitForAlert(AppWithServer app)
    {
        AlertArguments alert = null;
        // The alert is assigned inside the condition, so the value that made the wait succeed is
        // the one returned.
        await AppWithServer.Until(() => (alert = PendingAlert(app.Host.Window.Page)) != null, what: () => "an alert");
        return alert;
    }

    static AlertArguments PendingAlert(Page page)
    {
        // This reads MAUI's private _pendingActions field by name; if MAUI renames it, GetField
        // returns null and the call throws. The pending actions are closures, so their public
        // AlertArguments fields are collected. The last one whose Result task has not completed is
        // the alert still waiting for an answer. ToArray first copies the list to a snapshot.
        var actions = (List<Action>)typeof(Page).GetField("_pendingActions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        return actions.ToArray().Select(action => action.Target).Where(target => target != null)
            .SelectMany(target => target.GetType().GetFields().Where(f => f.FieldType == typeof(AlertArguments)).Select(f => (AlertArguments)f.GetValue(target)))
            .LastOrDefault(args => !args.Result.Task.IsCompleted);
    }

    /// <summary>Puts a geocoder in the place of the device's (the Essentials default), as MauiHost.Platform.Install does.</summary>
    static void SetGeocoder(IGeocoding geocoder) =>
        typeof(Geocoding).GetMethod("SetCurrent", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, [geocoder]);

    /// <summary>A device geocoder that knows one place.</summary>
    sealed class OnePlaceGeocoder : IGeocoding
    {
        /// <summary>
        /// Returns one placemark at the coordinates it is asked about, so the address is the same
        /// wherever the vehicle is.
        /// </summary>
        public Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude) =>
            Task.FromResult<IEnumerable<Placemark>>([new Placemark
            {
                Location = new Location(latitude, longitude), Thoroughfare = "Croeselaan", SubThoroughfare = "1",
                PostalCode = "3521 BJ", Locality = "Utrecht", CountryName = "Netherlands", CountryCode = "NL",
            }]);

        /// <summary>
        /// Looking up coordinates from an address always finds nothing.
        /// </summary>
        public Task<IEnumerable<Location>> GetLocationsAsync(string address) => Task.FromResult(Enumerable.Empty<Location>());
    }

    /// <summary>The app's error log lines.</summary>
    sealed class ErrorLog : ILoggerProvider, ILogger
    {
        /// <summary>
        /// The queue can be written from any thread the app logs on while the test reads it.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentQueue<string> Messages { get; } = new();

        /// <summary>
        /// One logger serves every category, so all messages land in the same queue.
        /// </summary>
        public ILogger CreateLogger(string categoryName) => this;

        public IDisposable BeginScope<TState>(TState state) => null;

        /// <summary>
        /// Only Error and Critical pass, so Messages holds error lines only.
        /// </summary>
        public bool IsEnabled(LogLevel logLevel) => logLevel >= LogLevel.Error;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // Log checks the level again, so lower-level messages are dropped even when the caller
            // does not call IsEnabled first.
            if (IsEnabled(logLevel))
                Messages.Enqueue(formatter(state, exception));
        }

        /// <summary>
        /// Nothing to release: the queue needs no cleanup.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
