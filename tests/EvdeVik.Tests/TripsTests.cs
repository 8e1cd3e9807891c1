using System.Collections.ObjectModel;
using System.Reflection;
using CommunityToolkit.Maui.Alerts;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Services;
using EvdeVik.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Xunit;

namespace EvdeVik.Tests;

// The Trips tab and the annual totals, from the app's start against the replacement server.
// Seeded: the Ford Transit (vehicle 18, V-982-XJ) is driven by Daan Visser (employee 4), trips 114-126
// over 20 days; anna.devries (user/employee 1) drives the Golf, with a private quota of 500 km; the DAF
// (vehicle 13, BX-78-LP) has more trips than a page holds, private ones just before a window of the list.
public class TripsTests
{
    private static readonly long[] FirstPage = { 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124 };
    private static readonly long[] DafTrips = { 111, 112, 113, 127, 128, 129, 130, 131, 132, 133, 134, 135, 136, 137 };

    // List: the vehicle's trips per day up to the end date; further at the end of the list; pull to refresh; another end date.
    [Fact]
    public async Task Trips_OfTheSelectedVehicle_PerDay_PageFurther_Refresh_AndEndDate()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await ShowTripsTab(app);
        await SelectVehicle(vm, "V-982");

        await AppWithServer.Until(() => Ids(vm).SequenceEqual(FirstPage) && !vm.IsBusy);
        Assert.Same(vm.Trips, page.FindByName<CollectionView>("TripsList").ItemsSource);
        Assert.All(vm.Trips, group => Assert.Single(group.Select(trip => trip.GetAnySortDate().Date).Distinct()));
        Assert.Equal(vm.Trips.Select(g => g.DateGroup).OrderByDescending(d => d), vm.Trips.Select(g => g.DateGroup));

        await AppWithServer.OnMain(() => page.FindByName<CollectionView>("TripsList").RemainingItemsThresholdReachedCommand.Execute(null));
        await AppWithServer.Until(() => Ids(vm).SequenceEqual(FirstPage.Concat(new long[] { 125, 126 })));

        await AppWithServer.OnMain(() => page.FindByName<RefreshView>("TripsRefreshView").Command.Execute(null));
        await AppWithServer.Until(() => !vm.IsRefreshing && Ids(vm).SequenceEqual(FirstPage) && !vm.IsBusy);

        var trip118 = vm.Trips.SelectMany(g => g).Single(t => t.Id == 118);
        await AppWithServer.OnMain(() => page.FindByName<DatePicker>("EndDatePicker").Date = trip118.GetAnySortDate().Date);
        await AppWithServer.Until(() => Ids(vm).FirstOrDefault() == 118);
        Assert.Equal(vm.EndDate.Date, trip118.GetAnySortDate().Date);
    }

    // Paging through every trip of the DAF, across private trips at the edges of the loaded windows: each trip once.
    [Fact]
    public async Task Trips_PagedAcrossPrivateTripsAtAWindowsEdge_AreEachListedOnce()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await ShowTripsTab(app);
        await SelectVehicle(vm, "BX-78");
        await AppWithServer.Until(() => vm.CurrentSearchItem?.Id == 13 && Ids(vm).Count() > 10 && !vm.IsBusy);

        var more = page.FindByName<CollectionView>("TripsList").RemainingItemsThresholdReachedCommand;
        await AppWithServer.Until(() =>
        {
            _ = AppWithServer.OnMain(() => more.Execute(null)); // at the end of the list, as the list view asks for more
            return Ids(vm).Distinct().Count() == DafTrips.Length;
        });
        Assert.Equal(DafTrips, Ids(vm));
    }

    // Search and select a vehicle; switch to drivers (paged user search) and list a driver's trips.
    [Fact]
    public async Task Search_SelectsAVehicle_ThenADriver_AndListsTheDriversTrips()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await ShowTripsTab(app);

        await AppWithServer.OnMain(() => page.FindByName<Entry>("SearchBarEntry").Text = "V-982");
        await AppWithServer.Until(() => vm.SearchItems.Count == 1);
        await AppWithServer.OnMain(() => vm.SelectedSearchItem = vm.SearchItems[0]);
        await AppWithServer.Until(() => vm.CurrentSearchItem?.Id == 18 && Ids(vm).SequenceEqual(FirstPage) && !vm.IsBusy);
        Assert.Equal(18, app.Get<ISessionService>().SelectedAdministrationId);

        await AppWithServer.OnMain(() => page.FindByName<Button>("SearchByAdministrationButton").Command.Execute(null));
        await AppWithServer.Until(() => vm.SearchItems.Count == 4 && vm.CurrentSearchItem is UserDTO);
        Assert.False(app.Get<IUserPreferences>().IsSearchByAdministrationSelected);

        await AppWithServer.OnMain(() => page.FindByName<Entry>("SearchBarEntry").Text = "visser");
        await AppWithServer.Until(() => vm.SearchItems.Count == 1 && !vm.IsBusy);
        await AppWithServer.OnMain(() => vm.SelectedSearchItem = vm.SearchItems[0]);
        await AppWithServer.Until(() => vm.CurrentSearchItem?.Title == "Daan Visser" && Ids(vm).SequenceEqual(FirstPage) && !vm.IsBusy);
        Assert.All(vm.Trips.SelectMany(g => g), trip => Assert.Equal(4, trip.DriverId));
    }

    // Select trips and set them to private: SetTripType per trip, and the list shows the new type.
    [Fact]
    public async Task SelectedTrips_SetToPrivate_AreSavedAndShown()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await ShowTripsTab(app);
        await SelectVehicle(vm, "V-982");
        await AppWithServer.Until(() => Ids(vm).SequenceEqual(FirstPage) && !vm.IsBusy);
        var trips = vm.Trips.SelectMany(g => g).Where(t => t.Id is 114 or 118).ToList();

        foreach (var trip in trips)
        {
            Assert.True(vm.SetTripSelectedCommand.CanExecute(trip));
            await AppWithServer.OnMain(() => vm.SetTripSelectedCommand.Execute(trip));
        }
        Assert.True(vm.IsAnyTripSelected);
        await AppWithServer.OnMain(() => page.FindByName<Button>("PrivateTripButton").Command.Execute(null));

        await AppWithServer.Until(() => trips.All(t => t.RideType == RideTypeDTO.Private && !t.IsSelected) && !vm.IsAnyTripSelected);
        var api = app.Get<IApiManager>();
        Assert.Equal(RideTypeDTO.Private, (await api.GetTrip(114, false)).RideType);
        Assert.Equal(RideTypeDTO.Private, (await api.GetTrip(118, false)).RideType);
    }

    // A correction trip can't be selected.
    [Fact]
    public async Task CorrectionTrip_CannotBeSelected()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await ShowTripsTab(app);
        await SelectVehicle(vm, "V-982");
        await AppWithServer.Until(() => Ids(vm).SequenceEqual(FirstPage) && !vm.IsBusy);
        var response = await app.Get<IApiManager>().CreateCorrectionTrip(new CorrectionTripDTO { EquipmentId = 18, Timestamp = DateTime.Now, Mileage = 99000 });
        Assert.True(response.IsSuccessStatusCode);

        await AppWithServer.OnMain(() => vm.RefreshCommand.Execute(null));
        await AppWithServer.Until(() => vm.Trips.SelectMany(g => g).Any(t => t.IsCorrection));
        var correction = vm.Trips.SelectMany(g => g).Single(t => t.IsCorrection);
        await AppWithServer.OnMain(() => vm.SetTripSelectedCommand.Execute(correction));

        Assert.False(correction.IsSelected);
        Assert.False(vm.IsAnyTripSelected);
    }

    // Open a trip: the trip detail page of that trip.
    [Fact]
    public async Task OpenTrip_ShowsTheTripDetailPage()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (_, vm) = await ShowTripsTab(app);
        await SelectVehicle(vm, "V-982");
        await AppWithServer.Until(() => Ids(vm).SequenceEqual(FirstPage) && !vm.IsBusy);

        await AppWithServer.OnMain(() => vm.OpenTripCommand.Execute(vm.Trips.SelectMany(g => g).Single(t => t.Id == 116)));

        var detail = await app.Host.WaitForPage<TripDetailPage>();
        Assert.Equal(116, ((TripDetailViewModel)detail.BindingContext).TripId);
    }

    // Show the odometer: the choice is kept over a restart.
    [Fact]
    public async Task ShowMileage_IsKeptOverARestart()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await ShowTripsTab(app);
        Assert.False(vm.ShowOdometerInTripList);

        await AppWithServer.OnMain(() => page.FindByName<Button>("ShowMileageButton").Command.Execute(null));
        Assert.True(vm.ShowOdometerInTripList);

        app.Restart();
        await app.WaitForMainTabs();
        var (_, restarted) = await ShowTripsTab(app);
        Assert.True(restarted.ShowOdometerInTripList);
    }

    // Annual overview of the selected driver: totals of this year, then of a year chosen from the list; Cancel
    // returns to the Trips tab; with a vehicle selected it asks to select a driver.
    [Fact]
    public async Task AnnualOverview_ShowsTheDriversTotals_PerChosenYear()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (page, vm) = await ShowTripsTab(app);
        var overviewButton = page.FindByName<Button>("AnnualOverviewButton");

        await AppWithServer.OnMain(() => overviewButton.Command.Execute(null));
        await AppWithServer.Until(() => Snackbar.LastShown?.Text == AppResources.ResourceManager.GetString("SelectDriverToOpenTotals"));
        Assert.IsType<TripsPage>(app.CurrentPage);

        await AppWithServer.OnMain(() => page.FindByName<Button>("SearchByAdministrationButton").Command.Execute(null));
        await AppWithServer.Until(() => vm.CurrentSearchItem?.Title == "Anna de Vries" && vm.Trips.Count > 0 && !vm.IsBusy);
        var year = DateTime.Now.Year;
        var trips = vm.Trips.SelectMany(g => g).ToList();
        decimal Km(int y, bool? isPrivate = null) => trips.Where(t => t.GetAnySortDate().Year == y && (isPrivate is null || (t.RideType == RideTypeDTO.Private) == isPrivate)).Sum(t => t.Distance);

        await AppWithServer.OnMain(() => overviewButton.Command.Execute(null));
        var totalsPage = await app.Host.WaitForPage<AnnualTotalsPage>();
        var totals = (AnnualTotalsViewModel)totalsPage.BindingContext;
        await AppWithServer.Until(() => totals.MileageSeries != null);
        Assert.Equal(year.ToString(), totals.SelectedYear);
        Assert.Equal((int)Km(year), totals.TotalMileage);
        Assert.Equal((int)Km(year, true), totals.PrivateMileage);
        Assert.Equal((int)Km(year, false), totals.BusinessMileage);
        Assert.Equal(500, totals.PrivateMileageQuota);

        await AppWithServer.OnMain(() => ActionSheets.Answer(app.Host.Window, sheet => sheet.Buttons.Single(b => b == (year - 1).ToString())));
        await AppWithServer.OnMain(() => totals.SelectYearCommand.Execute(null));
        await AppWithServer.Until(() => totals.SelectedYear == (year - 1).ToString() && totals.TotalMileage == (int)Km(year - 1));
        Assert.Equal((int)Km(year - 1, true), totals.PrivateMileage);

        await AppWithServer.OnMain(() => totals.CancelCommand.ExecuteAsync(null));
        Assert.IsType<TripsPage>(app.CurrentPage);
    }

    // A trip without a start time still makes a day group (it once threw), counted without a duration.
    [Fact]
    public void RideGroup_TripWithoutStartTime_IsGroupedByItsEnd()
    {
        var end = new DateTime(2026, 3, 7, 9, 30, 0);
        var trips = new ObservableCollection<RideDTO>
        {
            new() { Id = 1, Distance = 12.5m, From = new FromToDTO(), To = new FromToDTO { DateTime = end } },
            new() { Id = 2, Distance = 7.5m, From = new FromToDTO { DateTime = end.AddHours(1) }, To = new FromToDTO { DateTime = end.AddHours(1.5) } },
        };

        var group = new RideGroup(trips);

        Assert.Equal(end.Date, group.DateGroup);
        Assert.True(group.IsWeekend);
        Assert.StartsWith("2 ", group.FooterText);
        Assert.Contains("20 km · 00:30", group.FooterText);
    }

    // A trip of a day or more keeps its hours, in the list and in its day's total; an address without a city
    // still shows.
    [Fact]
    public void TripOfADayOrMore_KeepsItsHours_AndAnAddressWithoutACityShows()
    {
        var start = new DateTime(2026, 3, 7, 8, 0, 0);
        var trip = new RideDTO { Id = 1, Distance = 900m, From = new FromToDTO { DateTime = start }, To = new FromToDTO { DateTime = start.AddHours(25.5) } };

        Assert.Equal("25:30", trip.Duration);
        Assert.Contains("900 km · 25:30", new RideGroup(new ObservableCollection<RideDTO> { trip }).FooterText);
        Assert.Equal(("?, ", "?, "), (trip.DepartedString, trip.ArrivedString));
    }

    // SetTripType gives null when every attempt failed: the trip keeps its type (it once crashed the app).
    [Fact]
    public async Task SetTripType_WithNoAnswer_KeepsTheType()
    {
        using var host = AppHost.Start();
        await host.WaitForPage<LoginPage>();
        var api = DispatchProxy.Create<IApiManager, NoAnswerApi>();
        var vm = ActivatorUtilities.CreateInstance<TripsViewModel>(host.Services, api);
        var trip = new RideDTO { Id = 7, RideType = RideTypeDTO.Business, From = new FromToDTO(), To = new FromToDTO() };

        await AppWithServer.OnMain(() => vm.SetTripSelectedCommand.Execute(trip));
        await AppWithServer.OnMain(() => vm.PrivateTripCommand.Execute(null));

        await AppWithServer.Until(() => ((NoAnswerApi)(object)api).Calls == 1 && !trip.IsSelected);
        Assert.Equal(RideTypeDTO.Business, trip.RideType);
    }

    private static async Task<(TripsPage Page, TripsViewModel ViewModel)> ShowTripsTab(AppWithServer app)
    {
        var page = app.Tabs.TabbedPages.OfType<TripsPage>().Single();
        await app.ShowTab(page.BindingContext);
        var vm = (TripsViewModel)page.BindingContext;
        await AppWithServer.Until(() => vm.IsInitialized && vm.CurrentSearchItem != null && vm.Trips.Count > 0 && !vm.IsBusy);
        return (page, vm);
    }

    private static async Task SelectVehicle(TripsViewModel vm, string query)
    {
        await AppWithServer.OnMain(() => vm.SearchQuery = query);
        await AppWithServer.Until(() => vm.SearchItems.Count == 1);
        await AppWithServer.OnMain(() => vm.SelectedSearchItem = vm.SearchItems[0]);
    }

    private static IEnumerable<long> Ids(TripsViewModel vm) => vm.Trips.SelectMany(g => g).Select(t => t.Id).OrderBy(id => id);

    /// <summary>An IApiManager whose SetTripType gets no answer (null, as ApiManager gives after its retries).</summary>
    public class NoAnswerApi : DispatchProxy
    {
        public int Calls;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name != nameof(IApiManager.SetTripType))
                throw new NotSupportedException(method.Name);
            Calls++;
            return Task.FromResult<HttpResponseMessage>(null);
        }
    }

    /// <summary>Answers the action sheets the app shows in the window, in place of the platform's alert manager.</summary>
    public class ActionSheets : DispatchProxy
    {
        private Func<ActionSheetArguments, string> _answer;

        public static void Answer(Window window, Func<ActionSheetArguments, string> answer)
        {
            var alertManager = typeof(Window).Assembly.GetType("Microsoft.Maui.Controls.Platform.IAlertManager", true);
            var proxy = (ActionSheets)DispatchProxy.Create(alertManager, typeof(ActionSheets));
            proxy._answer = answer;
            typeof(Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(window, proxy);
            // As a platform handler does once the page is shown: requests go to the alert manager at once.
            window.Page.IsPlatformEnabled = true;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name == "RequestActionSheet" && args[1] is ActionSheetArguments sheet)
                sheet.SetResult(_answer(sheet));
            return null;
        }
    }
}
