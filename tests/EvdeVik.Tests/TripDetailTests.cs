using System.Reflection;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.CustomControls;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Services;
using EvdeVik.Views;
using EvdeVik.Views.Dialogs;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Xunit;
using Map = Maui.GoogleMaps.Map;

namespace EvdeVik.Tests;

// Trip detail, correction trips and the selection dialog, from the app's start against the replacement server.
// Seeded: anna.devries (every right) drives the Golf (vehicle 11, "GX-123-K"): trip 101 (commute, home -> office),
// 102 (business, Croeselaan 1 -> Gustav Mahlerlaan 10, 10:15-11:10, a harsh-braking event), 104; bram.jansen
// (driver rights: no driver, mileage or time edits) drives vehicle 12 ("J-456-TR"), trip 107.
public class TripDetailTests
{
    // Open a trip: route coloured by speed, start/end and eco-event pins, addresses, times, distance, driver; all rights.
    [Fact]
    public async Task OpenTrip_ShowsRouteBySpeed_Pins_Addresses_Times_Distance_Driver_AndRights()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await OpenTrip(app, 102);

        var map = page.FindByName<Map>("TripMap");
        await AppWithServer.Until(() => map.Pins.Count == 3 && map.Polylines.Count > 0);
        var colours = vm.SpeedColorRanges.Select(range => Color.FromArgb(range.PrimaryColor)).ToList();
        Assert.All(map.Polylines, line => Assert.Contains(line.StrokeColor, colours));
        Assert.Equal(vm.Trip.Points.Count + map.Polylines.Count - 1, map.Polylines.Sum(line => line.Positions.Count));
        Assert.Equal(new[] { "start", "end", AppResources.ResourceManager.GetString("HarshBraking") }.Order(), map.Pins.Select(pin => pin.Label).Order());
        Assert.Equal("Croeselaan 1", page.FindByName<Entry>("EditableLocationBegin").Text);
        Assert.Equal("Gustav Mahlerlaan 10", page.FindByName<Entry>("EditableLocationNiveau").Text);
        Assert.Equal(new TimeSpan(10, 15, 0), page.FindByName<TimePicker>("EditableTimeTripStart").Time);
        Assert.Equal(new TimeSpan(11, 10, 0), page.FindByName<TimePicker>("EditableTimeEnd").Time);
        Assert.True(vm.TotalDistance > 0);
        Assert.Equal(vm.Trip.Distance, vm.TotalDistance);
        Assert.Equal("Anna de Vries", page.FindByName<Button>("EditableDriverName").Text);
        Assert.Equal("Customer visit", page.FindByName<Button>("EditableTripType").Text);
        Assert.True(vm.CanEditTripKind && vm.CanEditTripType && vm.CanEditDriver && vm.CanEditMileage && vm.CanEditDateTime && vm.CanEditTripFromTo);
        Assert.False(vm.CanEditPrivateDetour); // a business trip has no private detour
    }

    // The rights decide what can be edited: a driver may edit places, not the driver, mileage or times.
    [Fact]
    public async Task OpenTrip_AsADriver_RightsLimitWhatCanBeEdited()
    {
        await using var app = await AppWithServer.StartAsync();
        var login = await app.EnterCredentials(AppWithServer.CodeUser, AppWithServer.CodeUserPassword);
        await AppWithServer.OnMain(() => login.LoginCommand.ExecuteAsync());
        await AppWithServer.OnMain(() => ((LoginPage)app.CurrentPage).FindByName<Entry>("FirstEntry").Text = AppWithServer.CodeUserCode);
        await app.WaitForMainTabs();

        var (page, vm) = await OpenTrip(app, 107);

        Assert.True(vm.CanEditTripFromTo && page.FindByName<Entry>("EditableLocationBegin").IsEnabled);
        Assert.False(vm.CanEditDriver || page.FindByName<Grid>("EditableDriverGroup").IsEnabled);
        Assert.False(vm.CanEditMileage || page.FindByName<Entry>("EditableMileage").IsEnabled);
        Assert.False(vm.CanEditDateTime);
    }

    // Edit a trip: kind (sent at once), type (action sheet; cancelling it keeps the type), remarks, reason, detour, end time, address and the
    // driver through the selection dialog (paged user search); Save stores it and the list shows the new remark.
    [Fact]
    public async Task EditTrip_AndSave_StoresTheChanges_AndTheListShowsThem()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await OpenTrip(app, 101);
        var api = app.Get<IApiManager>();

        await AppWithServer.OnMain(() => vm.SelectedTripKind = (int)RideTypeDTO.Business);
        await AppWithServer.Until(() => Task.Run(() => api.GetTrip(101, false)).Result.RideType == RideTypeDTO.Business);

        await AppWithServer.OnMain(() => vm.SelectTriptypeCommand.Execute(null));
        var sheet = await WaitForAlert<ActionSheetArguments>(app);
        await AppWithServer.OnMain(() => sheet.SetResult("Training"));
        await AppWithServer.Until(() => vm.SelectedTripType?.Id == 3);
        await AppWithServer.OnMain(() => vm.SelectTriptypeCommand.Execute(null));
        sheet = await WaitForAlert<ActionSheetArguments>(app);
        await AppWithServer.OnMain(() => sheet.SetResult(sheet.Cancel));

        await AppWithServer.OnMain(() => page.FindByName<Editor>("EditableComment").Text = "Met the client");
        await AppWithServer.OnMain(() => page.FindByName<Entry>("EditableJourneyReason").Text = "Visit");
        await AppWithServer.OnMain(() => page.FindByName<Entry>("EditableDetours").Text = "2.5");
        var end = page.FindByName<TimePicker>("EditableTimeEnd");
        var newEnd = end.Time.Value.Add(TimeSpan.FromMinutes(10));
        await AppWithServer.OnMain(() => end.Time = newEnd);
        await AppWithServer.OnMain(() => page.FindByName<Entry>("EditableLocationNiveau").Text = "Stationsplein 1");

        await AppWithServer.OnMain(() => page.FindByName<Button>("EditableDriverName").Command.Execute(null));
        var dialog = await WaitForDialog(app);
        await AppWithServer.Until(() => dialog.SearchItems.Count == 4);
        await AppWithServer.OnMain(() => dialog.SearchQuery = "bram");
        await AppWithServer.Until(() => dialog.SearchItems.Count == 1);
        await AppWithServer.OnMain(() => dialog.SelectedSearchItem = dialog.SearchItems[0]);
        await AppWithServer.Until(() => page.FindByName<Button>("EditableDriverName").Text == "Bram Jansen");

        Assert.True(page.FindByName<Button>("SaveButton").Command.CanExecute(null));
        await AppWithServer.OnMain(() => vm.SaveCommand.ExecuteAsync());

        Assert.IsType<TripsPage>(app.CurrentPage);
        var saved = await api.GetTrip(101, false);
        Assert.Equal(("Met the client", "Visit", 2.5m, 3L, 2L, "Stationsplein 1"),
            (saved.Remarks, saved.Reason, saved.PrivateDetourKm, saved.TripTypeId, saved.DriverId, saved.ToAddress));
        Assert.Equal(newEnd, saved.To.DateTime.Value.TimeOfDay);
        var trips = (TripsViewModel)app.CurrentPage.BindingContext;
        Assert.Equal("Met the client", trips.Trips.SelectMany(g => g).Single(t => t.Id == 101).Remarks);
    }

    // Cancel with changes (the driver cleared) asks to discard them: No stays on the page, Yes closes it and nothing is saved.
    [Fact]
    public async Task CancelWithChanges_AsksToDiscard_AndSavesNothing()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await OpenTrip(app, 104);

        await AppWithServer.OnMain(() => page.FindByName<Button>("DriverClearButton").Command.Execute(null));
        Assert.Null(vm.SelectedDriverString);
        Assert.True(vm.SaveCommand.CanExecute(null));

        var cancel = AppWithServer.OnMain(() => vm.CancelCommand.ExecuteAsync());
        var question = await WaitForAlert<AlertArguments>(app);
        Assert.Equal(AppResources.ResourceManager.GetString("DiscardChanges"), question.Title);
        await AppWithServer.OnMain(() => question.SetResult(false));
        await cancel;
        Assert.Same(page, app.CurrentPage);
        Assert.True(vm.CancelCommand.CanExecute(null) && vm.SaveCommand.CanExecute(null));

        cancel = AppWithServer.OnMain(() => vm.CancelCommand.ExecuteAsync());
        var discard = await WaitForAlert<AlertArguments>(app);
        await AppWithServer.OnMain(() => discard.SetResult(true));
        await cancel;
        Assert.IsType<TripsPage>(app.CurrentPage);
        Assert.Equal(1, (await app.Get<IApiManager>().GetTrip(104, false)).DriverId);
    }

    // A save the server refuses (here it no longer accepts the session) shows an error and keeps the page and its change.
    [Fact]
    public async Task SaveFailure_ShowsTheError_AndKeepsTheChange()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await OpenTrip(app, 104);
        await AppWithServer.OnMain(() => page.FindByName<Button>("DriverClearButton").Command.Execute(null));

        app.Server.Tokens.UtcNow = () => DateTime.UtcNow.AddYears(1);
        var save = AppWithServer.OnMain(() => vm.SaveCommand.ExecuteAsync());
        var error = await WaitForAlert<AlertArguments>(app);
        Assert.Equal(AppResources.ResourceManager.GetString("Error"), error.Title);
        await AppWithServer.OnMain(() => error.SetResult(true));
        await save;
        Assert.Same(page, app.CurrentPage);
        Assert.True(vm.SaveCommand.CanExecute(null));
    }

    // New correction trip: pick the vehicle, date, time, mileage and comment on the page; Save sends what was typed.
    [Fact]
    public async Task NewCorrectionTrip_SendsThePickedVehicleDateTime_AndTheTypedMileage()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var trips = await ShowTripsOfTheGolf(app);

        await AppWithServer.OnMain(() => trips.NewCorrectionTripCommand.Execute(null));
        var page = await app.Host.WaitForPage<CorrectionTripPage>();
        var vm = (CorrectionTripViewModel)page.BindingContext;
        await AppWithServer.Until(() => vm.SelectedAdministration?.Id == 11 && vm.CorrectionTrip != null);

        var picker = Field<Picker>(page, "AdministrationPicker");
        await AppWithServer.OnMain(() => picker.SelectedItem = vm.Administrations.Single(a => a.Id == 12));
        var last = await app.Get<IApiManager>().GetLastTrip(12, default);
        await AppWithServer.Until(() => vm.CorrectionTrip?.Id == last.Id && !vm.IsBusy && Loaded(vm));
        Assert.Equal(decimal.Round(last.To.Odometer), vm.CurrentEndMileage); // the page shows it in whole km
        Assert.False(vm.SaveCommand.CanExecute(null));

        var when = DateTime.Today.AddDays(-1).AddHours(21.5);
        await AppWithServer.OnMain(() => Field<DatePicker>(page, "CorrectionDatePicker").Date = when.Date);
        await AppWithServer.OnMain(() => Field<TimePicker>(page, "CorrectionTimePicker").Time = when.TimeOfDay);
        var mileage = decimal.Round(last.To.Odometer) + 250;
        await AppWithServer.OnMain(() => TitleEntry(page, "Mileage").FindByName<Entry>("CustomNoBorderEntry").Text = mileage.ToString("f0"));
        await AppWithServer.OnMain(() => TitleEntry(page, "Comment").FindByName<Entry>("CustomNoBorderEntry").Text = "Odometer read at the garage");

        Assert.True(vm.SaveCommand.CanExecute(null));
        await AppWithServer.OnMain(() => vm.SaveCommand.ExecuteAsync());

        Assert.IsType<TripsPage>(app.CurrentPage);
        var correction = await app.Get<IApiManager>().GetLastTrip(12, default);
        Assert.True(correction.IsCorrection);
        Assert.Equal((mileage, when, "Odometer read at the garage"), (correction.To.Odometer, correction.To.DateTime.Value, correction.Remarks));
    }

    // Open an existing correction trip from the list: its vehicle and mileage; a mileage more than 10% off is refused.
    [Fact]
    public async Task OpenCorrectionTrip_ShowsIt_AndRefusesAMileageFarOff()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var api = app.Get<IApiManager>();
        Assert.True((await api.CreateCorrectionTrip(new CorrectionTripDTO { EquipmentId = 11, Timestamp = DateTime.Now.AddMinutes(-5), Mileage = 30000 })).IsSuccessStatusCode);
        var trips = await ShowTripsOfTheGolf(app);
        await AppWithServer.Until(() => trips.Trips.SelectMany(g => g).Any(t => t.IsCorrection));

        await AppWithServer.OnMain(() => trips.OpenTripCommand.Execute(trips.Trips.SelectMany(g => g).Single(t => t.IsCorrection)));
        var page = await app.Host.WaitForPage<CorrectionTripPage>();
        var vm = (CorrectionTripViewModel)page.BindingContext;
        await AppWithServer.Until(() => vm.CorrectionTrip != null && vm.SelectedAdministration != null && Loaded(vm));
        Assert.True(vm.CorrectionTrip.IsCorrection);
        Assert.Equal(11, vm.SelectedAdministration.Id);
        Assert.Equal(30000, vm.CurrentEndMileage);

        await AppWithServer.OnMain(() => vm.CorrectionMileage = 20000);
        var save = AppWithServer.OnMain(() => vm.SaveCommand.ExecuteAsync());
        var refused = await WaitForAlert<AlertArguments>(app);
        Assert.Equal(AppResources.ResourceManager.GetString("MileageCorrectionTooBig"), refused.Message);
        await AppWithServer.OnMain(() => refused.SetResult(true));
        await save;
        Assert.Same(page, app.CurrentPage);
    }

    // The selection dialog: the search filters the list, and choosing an item closes it with that item.
    [Fact]
    public async Task SelectionDialog_SingleSelect_ReturnsTheChosenItem()
    {
        using var host = AppHost.Start();
        await host.WaitForPage<LoginPage>();

        Task<object> shown = null;
        await AppWithServer.OnMain(() => { shown = host.Get<IDialogService>().ShowPopupAsync<SelectionListDialogViewModel>(vm =>
            vm.SetListItems(new List<IListItem> { new ListItem(1, "Alpha", ""), new ListItem(2, "Beta", "") })); });
        var dialog = await WaitForDialog(host);

        await AppWithServer.OnMain(() => dialog.SearchQuery = "be");
        await AppWithServer.OnMain(() => dialog.SelectedSearchItem = Assert.Single(dialog.SearchItems));

        var chosen = Assert.IsAssignableFrom<IListItem>(await shown.WaitAsync(TimeSpan.FromSeconds(5)));
        Assert.Equal(2, chosen.Id);
        Assert.Empty(host.Window.Navigation.ModalStack);
    }

    // Multi select: tapped items toggle, and OK closes with all selected items (also those the search hides).
    [Fact]
    public async Task SelectionDialog_MultiSelect_ReturnsTheSelectedItems()
    {
        using var host = AppHost.Start();
        await host.WaitForPage<LoginPage>();

        Task<object> shown = null;
        await AppWithServer.OnMain(() => { shown = host.Get<IDialogService>().ShowPopupAsync<SelectionListDialogViewModel>(vm =>
        {
            vm.IsMultiSelect = true;
            vm.SetListItems(new List<IListItem> { new ListItem(1, "Alpha", "", isSelected: true), new ListItem(2, "Beta", ""), new ListItem(3, "Gamma", "") });
        }); });
        var dialog = await WaitForDialog(host);

        await AppWithServer.OnMain(() => dialog.SearchQuery = "gam");
        await AppWithServer.OnMain(() => dialog.SelectedSearchItem = Assert.Single(dialog.SearchItems));
        await AppWithServer.Until(() => dialog.ListItems[2].IsSelected && dialog.SelectedSearchItem == null);
        await AppWithServer.OnMain(() => ((SelectionListDialog)((ContentPage)host.Window.Navigation.ModalStack.Last()).Content).Confirm());

        var chosen = Assert.IsAssignableFrom<IEnumerable<IListItem>>(await shown.WaitAsync(TimeSpan.FromSeconds(5)));
        Assert.Equal(new long[] { 1, 3 }, chosen.Select(x => x.Id));
    }

    /// <summary>The open selection dialog's view model (the dialog is a popup shown as a modal page).</summary>
    internal static async Task<SelectionListDialogViewModel> WaitForDialog(AppHost host)
    {
        await AppWithServer.Until(() => host.Window.Navigation.ModalStack.LastOrDefault() is ContentPage { Content: SelectionListDialog });
        return (SelectionListDialogViewModel)((ContentPage)host.Window.Navigation.ModalStack.Last()).Content.BindingContext;
    }

    private static Task<SelectionListDialogViewModel> WaitForDialog(AppWithServer app) => WaitForDialog(app.Host);

    /// <summary>Shows the Trips tab with the trips of the Golf (vehicle 11, "GX-123-K", found by the search).</summary>
    private static async Task<TripsViewModel> ShowTripsOfTheGolf(AppWithServer app)
    {
        var page = app.Tabs.TabbedPages.OfType<TripsPage>().Single();
        await app.ShowTab(page.BindingContext);
        var vm = (TripsViewModel)page.BindingContext;
        await AppWithServer.Until(() => vm.IsInitialized && vm.CurrentSearchItem != null && vm.Trips.Count > 0 && !vm.IsBusy);
        await AppWithServer.OnMain(() => vm.SearchQuery = "GX-123-K");
        await AppWithServer.Until(() => vm.SearchItems.Count == 1);
        await AppWithServer.OnMain(() => vm.SelectedSearchItem = vm.SearchItems[0]);
        await AppWithServer.Until(() => vm.CurrentSearchItem?.Id == 11 && vm.Trips.Count > 0 && !vm.IsBusy);
        return vm;
    }

    /// <summary>Opens a trip as the Trips tab does (its open command) and waits until its details and rights are loaded.</summary>
    private static async Task<(TripDetailPage Page, TripDetailViewModel ViewModel)> OpenTrip(AppWithServer app, long tripId)
    {
        var page = app.Tabs.TabbedPages.OfType<TripsPage>().Single();
        await app.ShowTab(page.BindingContext);
        // As a user taps a trip only once the list has loaded (its start and first load are busy and may navigate).
        var trips = (TripsViewModel)page.BindingContext;
        await AppWithServer.Until(() => trips.IsInitialized && trips.CurrentSearchItem != null && trips.Trips.Count > 0 && !trips.IsBusy, what: () => "the trips list");
        var trip = await app.Get<IApiManager>().GetTrip(tripId, false);
        await AppWithServer.OnMain(() => trips.OpenTripCommand.Execute(trip));

        var detail = await app.Host.WaitForPage<TripDetailPage>();
        var vm = (TripDetailViewModel)detail.BindingContext;
        await AppWithServer.Until(() => vm.TripKindOptions != null && vm.SaveCommand != null && vm.Trip?.Id == tripId);
        await AppWithServer.Until(() => !vm.SaveCommand.CanExecute(null) && vm.CancelCommand.CanExecute(null),
            what: () => $"the trip unchanged (save {vm.SaveCommand.CanExecute(null)}, cancel {vm.CancelCommand.CanExecute(null)}): trip {Fields(vm.Trip)} clone {Fields(typeof(TripDetailViewModel).GetField("_tripClone", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(vm) as RideDTO)}");
        return (detail, vm);
    }

    /// <summary>
    /// The alert or action sheet (T) the app asked for on its main page and that waits for an answer. With no
    /// platform to draw it, the page keeps the request among its pending actions.
    /// </summary>
    private static async Task<T> WaitForAlert<T>(AppWithServer app) where T : class
    {
        T dialog = null;
        await AppWithServer.Until(() => (dialog = Pending<T>(app.Host.Window.Page)) != null, what: () => "a " + typeof(T).Name);
        return dialog;
    }

    /// <summary>The correction trip page has taken in its trip: the mileage shown and the copy that Save compares with come just after CorrectionTrip.</summary>
    private static bool Loaded(CorrectionTripViewModel vm) =>
        typeof(CorrectionTripViewModel).GetField("_correctionTripClone", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(vm) is RideDTO clone && clone.Id == vm.CorrectionTrip?.Id;

    private static string Fields(RideDTO trip) => trip == null ? "null" : string.Join(", ",
        $"from {trip.From?.DateTime:o} {trip.From?.Address?.Address} {trip.From?.Odometer} to {trip.To?.DateTime:o} {trip.To?.Address?.Address} {trip.To?.Odometer}",
        $"driver {trip.DriverId} {trip.DriverName}", $"distance {trip.Distance}", $"remarks '{trip.Remarks}' reason '{trip.Reason}' contact '{trip.Contact}' route '{trip.RouteDescription}'",
        $"type {trip.TripTypeId} detour {trip.PrivateDetourKm} fixed {trip.FixedMileage} correction {trip.IsCorrection} {trip.CorrectionMileage}");

    private static T Pending<T>(Page page) where T : class
    {
        var actions = (List<Action>)typeof(Page).GetField("_pendingActions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        return actions.ToArray().Select(action => action.Target).Where(target => target != null)
            .SelectMany(target => target.GetType().GetFields().Where(f => f.FieldType == typeof(T)).Select(f => (T)f.GetValue(target)))
            .LastOrDefault(args => !((Task)((dynamic)args).Result.Task).IsCompleted);
    }

    private static T Field<T>(Page page, string name) =>
        (T)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);

    private static CustomTitleEntry TitleEntry(Page page, string titleKey) =>
        page.GetVisualTreeDescendants().OfType<CustomTitleEntry>().Single(entry => entry.Title == AppResources.ResourceManager.GetString(titleKey));
}
