using System.Globalization;
using System.Text;
using EvdeVik.ApiService;
using EvdeVik.Models;
using EvdeVik.Models.Checklist;
using EvdeVik.Models.VehicleInspection;
using EvdeVik.Resx;
using EvdeVik.Services;
using EvdeVik.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Storage;
using Xunit;

namespace EvdeVik.Tests;

/// <summary>
/// Vehicle inspection (the Inspection tab) and its history, against the replacement server's seed:
/// BX-78-LP is a heavy vehicle with trailer OT-45-HN; its sheet "Daily truck and trailer check"
/// asks for mileage and a custom field, and a comment for a failed item.
/// </summary>
public class InspectionTests
{
    const string Truck = "BX-78-LP";
    const string Trailer = "OT-45-HN";

    // Vehicle, trailer and sheet are picked (vehicle and trailer through the selection dialog) and
    // kept in the preferences; the start page marks what is missing before it lets the inspection start.
    [Fact]
    public async Task PickVehicleTrailerAndSheet_MarksWhatIsMissing_AndIsKeptInPreferences()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (vm, _, start) = await OpenInspectionTab(app);

        await Choose(app, vm.FocusedAdministrationSearchCommand, Truck);
        await AppWithServer.Until(() => start.SelectedAdministration?.LicensePlate == Truck && start.Mileage > 0
            && start.SelectedInspectionSheet?.Name == "Daily truck and trailer check" && !vm.IsBusy);
        Assert.True(vm.ShowExtraTrailerLicencePlateSwitch);
        Assert.Equal("Daily truck and trailer check", start.SelectedInspectionSheet.Name);
        await AppWithServer.Until(() => vm.IsCustomFieldEnteredValidationError);
        Assert.False(vm.StartCommand.CanExecute(start));

        await AppWithServer.OnMain(() => vm.SelectedInspectionSheetIndex = 0);
        await AppWithServer.OnMain(() => start.CustomFieldValue = 18000);
        await AppWithServer.Until(() => !vm.IsCustomFieldEnteredValidationError && vm.StartCommand.CanExecute(start));
        await AppWithServer.OnMain(() => vm.IsTrailerAdded = true);
        await AppWithServer.OnMain(() => vm.StartCommand.Execute(start));
        Assert.True(vm.IsTrailerMissingValidationError);
        Assert.Single(vm.ChecklistItems);

        await Choose(app, vm.FocusedTrailerSearchCommand, Trailer);
        var preferences = app.Get<IUserPreferences>();
        // The choice reaches the preferences just after the view model (SetTrailer).
        await AppWithServer.Until(() => start.SelectedTrailer?.LicensePlate == Trailer && !vm.IsTrailerMissingValidationError
            && preferences.InspectionSelectedTrailerLicensePlate == Trailer);

        Assert.Equal((Truck, Trailer, 1L, true), (preferences.InspectionSelectedAdministrationLicensePlate,
            preferences.InspectionSelectedTrailerLicensePlate, preferences.SelectedInspectionSheetId, preferences.IsTrailerAdded));

        app.Restart();
        await app.WaitForMainTabs();
        (vm, _, start) = await OpenInspectionTab(app);
        await AppWithServer.Until(() => vm.IsTrailerAdded);
        Assert.Equal((Truck, Trailer), (start.SelectedAdministration.LicensePlate, start.SelectedTrailer.LicensePlate));
    }

    // Start asks the server for a new inspection and its items in the user's language; an item whose
    // sub-item is marked as a defect needs a comment, takes photos (camera, gallery, removed again),
    // and each answered sub-item is sent with its photos.
    [Fact]
    public async Task StartAndAnswer_SendsEachAnsweredItemWithItsPhotos()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (vm, _, _) = await StartTruckInspection(app, "nl-NL");

        var cab = (VehicleInspectionSubitemsItem)vm.ChecklistItems[1];
        Assert.Equal(["Cabine en bediening", "Banden"], vm.ChecklistItems.OfType<VehicleInspectionSubitemsItem>().Select(x => x.Question));
        var lights = cab.SubItems[1];
        await AppWithServer.OnMain(() => lights.IsToggled = false);
        Assert.Equal((VehicleInspectionConclusion.Failed, true), (lights.Conclusion, lights.IsCommentExpanded));

        await AppWithServer.OnMain(() => vm.PassCommand.Execute(cab));
        await AppWithServer.Until(() => lights.ValidationError == ChecklistValidationError.CommentRequired);
        Assert.DoesNotContain(cab.SubItems, x => x.IsSent);

        await AppWithServer.OnMain(() => lights.Comment = "Linker knipperlicht kapot");
        await AppWithServer.OnMain(() => vm.TakePictureCommand.Execute(lights));
        await AppWithServer.OnMain(() => vm.PickFromGalleryCommand.Execute(lights));
        await AppWithServer.Until(() => lights.Images.Count == 2);
        var removed = lights.Images[1];
        await AppWithServer.OnMain(() => lights.RemoveImageCommand.Execute(removed));
        Assert.False(File.Exists(removed));

        await AppWithServer.OnMain(() => vm.PassCommand.Execute(cab));
        await AppWithServer.Until(() => cab.SubItems.All(x => x.IsSent) && lights.UploadedImages.Count == 1);
        Assert.Equal(lights.Images, lights.UploadedImages);
    }

    // A start the server refuses (here it no longer accepts the session) leaves the page ready to start again.
    [Fact]
    public async Task Start_WhenTheServerRefuses_LeavesThePageReadyToStartAgain()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (vm, _, start) = await ReadyTruckInspection(app);
        var wasBusy = false;
        vm.PropertyChanged += (_, e) => wasBusy |= e.PropertyName == nameof(vm.IsBusy) && vm.IsBusy;

        app.Server.Tokens.UtcNow = () => DateTime.UtcNow.AddYears(1);
        await AppWithServer.OnMain(() => vm.StartCommand.Execute(start));
        await AppWithServer.Until(() => wasBusy && !vm.IsBusy && vm.StartCommand.CanExecute(start));
        Assert.Single(vm.ChecklistItems);
    }

    // Sign on the drawing view and send: the server closes the inspection with the signature, the
    // success dialog is shown and the page goes back to its start.
    [Fact]
    public async Task SignAndSend_ShowsTheSuccessDialog_AndResets()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var dialogs = Dialogs.Install(app.Host.Window);
        Dialogs.Enable(app.Tabs);
        var (vm, page, _) = await StartTruckInspectionAndPassAll(app);
        var signatureView = await SignatureView(page);
        await Sign(page);
        await AppWithServer.OnMain(() => vm.SendInspectionCommand.Execute(vm.ChecklistItems.Last()));
        var success = await dialogs.Next<AlertArguments>();
        Assert.Equal(Text("InspectionSentSuccessfully"), success.Message);
        await AppWithServer.OnMain(() => success.SetResult(true));

        await AppWithServer.Until(() => vm.ChecklistItems.Count == 1 && vm.SignatureLines.Count == 0 && !vm.IsBusy && !signatureView.IsVisible);
        var api = app.Get<IApiManager>();
        var signed = Assert.Single(await api.GetLastVehicleInspectionResults(null, 0, 1, 13));
        Assert.Equal((VehicleInspectionConclusion.Passed, DateTime.Today), (signed.Conclusion, signed.SignedOn?.Date));
        var report = Encoding.Latin1.GetString((await api.GetInspectionReport(signed.Id)).ReportData);
        Assert.True(report.Contains("Service brake: Passed"), report);
    }

    // A send that fails offers a retry (here the server no longer accepts the session); reset, once
    // confirmed, drops the inspection and goes back to the start page.
    [Fact]
    public async Task SendFailure_OffersARetry_AndResetGoesBackToTheStart()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var dialogs = Dialogs.Install(app.Host.Window);
        Dialogs.Enable(app.Tabs);
        var (vm, page, _) = await StartTruckInspectionAndPassAll(app);
        var signatureView = await SignatureView(page);
        await Sign(page);

        app.Server.Tokens.UtcNow = () => DateTime.UtcNow.AddYears(1);
        await AppWithServer.OnMain(() => vm.SendInspectionCommand.Execute(vm.ChecklistItems.Last()));
        var failed = await dialogs.Next<AlertArguments>();
        Assert.Equal(Text("SendingChecklistFailed"), failed.Message);
        await AppWithServer.OnMain(() => failed.SetResult(true));
        var failedAgain = await dialogs.Next<AlertArguments>();
        Assert.Equal(Text("SendingChecklistFailed"), failedAgain.Message);
        await AppWithServer.OnMain(() => failedAgain.SetResult(false));
        await AppWithServer.Until(() => !vm.IsBusy);
        Assert.Equal(4, vm.ChecklistItems.Count);

        await AppWithServer.OnMain(() => vm.ResetInspectionCommand.Execute(null));
        var reset = await dialogs.Next<AlertArguments>();
        Assert.Equal(Text("ResetPage"), reset.Message);
        await AppWithServer.OnMain(() => reset.SetResult(true));
        await AppWithServer.Until(() => vm.ChecklistItems.Count == 1 && !signatureView.IsVisible);
    }

    // The page passes its appearing on to the view model, which reloads the inspection sheets each
    // time the tab appears again.
    [Fact]
    public async Task InspectionTab_ReloadsTheSheetsEachTimeItAppears()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var (_, page, start) = await OpenInspectionTab(app);
        var sheets = start.InspectionSheetCollection;

        await AppWithServer.OnMain(() => app.Tabs.CurrentPage = app.Tabs.Children[0]);
        await app.ShowTab(page.BindingContext);

        await AppWithServer.Until(() => start.InspectionSheetCollection != sheets && start.InspectionSheetCollection?.Count == 4);
    }

    // The location steps need a device: off a phone the permission request ends in the app's own
    // "not allowed" path, and the inspection starts without a location.
    [Fact]
    public async Task Location_OffAPhone_EndsInNotAllowed_AndTheInspectionStartsWithoutIt()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        Assert.False(await app.Get<ISessionService>().RequestPermission(PermissionType.LocationWhenInUse));

        var (_, _, start) = await StartTruckInspection(app);

        Assert.Null(start.AppLocation);
        Assert.Null(start.AppLocationAddress);
    }

    // Inspection history: finished inspections newest first, 40 a page and the next page at the end
    // of the list, filtered by vehicle and by date; a report is saved in the app data folder and
    // opened through the launcher.
    [Fact]
    public async Task History_PagesFiltersAndOpensTheReport()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var api = app.Get<IApiManager>();
        for (var i = 0; i < 40; i++)
        {
            var created = await api.NewVehicleInspection(new NewVehicleInspectionDto(1, 2, 24100 + i, 0, 0, "", 11, null, "GX-123-K"));
            await api.SendInspectionSignature(created.Id, new UpdatedVehicleInspectionSignatureDto("c2lnbmVk"));
        }
        var (inspection, _, _) = await OpenInspectionTab(app);
        await AppWithServer.OnMain(() => inspection.ShowHistoryCommand.Execute(null));
        var page = await app.Host.WaitForPage<VehicleInspectionHistoryPage>();
        var vm = (VehicleInspectionHistoryViewModel)page.BindingContext;

        await AppWithServer.Until(() => vm.FinishedInspections.Count == 40 && !vm.IsBusy);
        await AppWithServer.OnMain(() => vm.RemainingInspectionResultsThresholdReachedCommand.Execute(null));
        await AppWithServer.Until(() => vm.FinishedInspections.Count > 40 && !vm.IsBusy);

        // The choice first empties the list shown (in place); the truck's load then replaces it.
        var all = vm.FinishedInspections;
        await Choose(app, vm.ShowAdministrationSearchCommand, Truck);
        await AppWithServer.Until(() => !vm.IsBusy && vm.FinishedInspections != all && vm.FinishedInspections.Count > 0 && vm.FinishedInspections.All(x => x.TruckRegistrationNumber == Truck));
        var truckInspection = Assert.Single(vm.FinishedInspections);
        await AppWithServer.OnMain(() => vm.ToDate = truckInspection.SignedOn.Value.AddDays(-1));
        await AppWithServer.Until(() => !vm.IsBusy && vm.FinishedInspections.Count == 0);
        await AppWithServer.OnMain(() => vm.ToDate = DateTime.Now);
        await AppWithServer.Until(() => !vm.IsBusy && vm.FinishedInspections.Count == 1);

        await AppWithServer.OnMain(() => vm.DownloadReportCommand.Execute(truckInspection.Id));
        string path = null;
        await AppWithServer.Until(() => (path = MauiHost.Platform.Opened.LastOrDefault(x => x.By == "Launcher")?.Target)?.EndsWith($"_{truckInspection.Id}_{Truck}.pdf") == true);
        Assert.Equal(FileSystem.AppDataDirectory, Path.GetDirectoryName(path));
        Assert.Contains("Vehicle: " + Truck, Encoding.Latin1.GetString(await File.ReadAllBytesAsync(path)));
    }

    static async Task<(VehicleInspectionViewModel, VehicleInspectionPage, ChecklistAdministrationItem)> OpenInspectionTab(AppWithServer app)
    {
        var vm = app.Tab<VehicleInspectionViewModel>();
        var page = (VehicleInspectionPage)app.Tabs.TabbedPages.Single(x => x.BindingContext == vm);
        await app.ShowTab(vm);
        await AppWithServer.Until(() => vm.ChecklistItems.FirstOrDefault() is ChecklistAdministrationItem { SelectedAdministration: not null, SelectedInspectionSheet: not null } && !vm.IsBusy);
        return (vm, page, (ChecklistAdministrationItem)vm.ChecklistItems[0]);
    }

    /// <summary>The inspection tab with BX-78-LP (no trailer) and a load filled in, ready to start.</summary>
    static async Task<(VehicleInspectionViewModel, VehicleInspectionPage, ChecklistAdministrationItem)> ReadyTruckInspection(AppWithServer app)
    {
        var (vm, page, start) = await OpenInspectionTab(app);
        await Choose(app, vm.FocusedAdministrationSearchCommand, Truck);
        // The truck's mileage arrives just after it is chosen, and its sheet is chosen: start on that sheet.
        await AppWithServer.Until(() => start.SelectedAdministration?.LicensePlate == Truck && start.Mileage > 0
            && start.SelectedInspectionSheet?.Name == "Daily truck and trailer check" && !vm.IsBusy);
        await AppWithServer.OnMain(() => start.CustomFieldValue = 18000);
        await AppWithServer.Until(() => vm.StartCommand.CanExecute(start));
        return (vm, page, start);
    }

    /// <summary>The inspection of <see cref="ReadyTruckInspection"/>, started; culture is the user's language.</summary>
    static async Task<(VehicleInspectionViewModel, VehicleInspectionPage, ChecklistAdministrationItem)> StartTruckInspection(AppWithServer app, string culture = "en-US")
    {
        var (vm, page, start) = await ReadyTruckInspection(app);

        var userCulture = CultureInfo.DefaultThreadCurrentUICulture;
        CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(culture);
        try
        {
            await AppWithServer.OnMain(() => vm.StartCommand.Execute(start));
            await AppWithServer.Until(() => vm.ChecklistItems.LastOrDefault() is ChecklistSignSendItem && !vm.IsBusy);
        }
        finally
        {
            CultureInfo.DefaultThreadCurrentUICulture = userCulture;
        }
        return (vm, page, start);
    }

    static async Task<(VehicleInspectionViewModel, VehicleInspectionPage, ChecklistAdministrationItem)> StartTruckInspectionAndPassAll(AppWithServer app)
    {
        var (vm, page, start) = await StartTruckInspection(app);
        await AppWithServer.OnMain(() => Animate(page, app.Host.Services));
        foreach (var item in vm.ChecklistItems.OfType<VehicleInspectionSubitemsItem>().ToList())
            await AppWithServer.OnMain(() => vm.PassCommand.Execute(item));
        await AppWithServer.Until(() => vm.ChecklistItems.OfType<VehicleInspectionSubitemsItem>().All(x => x.SubItems.All(y => y.IsSent)));
        var signatureView = await SignatureView(page);
        await AppWithServer.Until(() => vm.IsOnSignSendPage && signatureView.IsVisible && signatureView.Opacity == 1);
        return (vm, page, start);
    }

    /// <summary>The signature view the page lays over the sign-and-send step.</summary>
    static async Task<Border> SignatureView(VehicleInspectionPage page)
    {
        var grid = page.FindByName<Grid>("CarouselProgressView");
        Border border = null;
        await AppWithServer.Until(() => (border = grid.Children.OfType<Border>().SingleOrDefault(x => x.ClassId == "SignatureView")) != null);
        return border;
    }

    /// <summary>Draws a stroke on the signature view's DrawingView, as a finger would.</summary>
    static async Task Sign(VehicleInspectionPage page)
    {
        var signature = ((Grid)(await SignatureView(page)).Content).Children.OfType<CommunityToolkit.Maui.Views.DrawingView>().Single();
        await AppWithServer.OnMain(() => signature.CompleteLine([new PointF(10, 10), new PointF(80, 40), new PointF(120, 15)]));
        Assert.False(((VehicleInspectionViewModel)page.BindingContext).IsSignatureBlank);
    }

    /// <summary>
    /// Gives the page what a platform handler gives it: a MauiContext on the app's services, where the
    /// page's animations (FadeTo of the signature view) find the animation manager.
    /// </summary>
    static void Animate(VisualElement page, IServiceProvider services)
    {
        var handler = new ContextHandler();
        handler.SetMauiContext(new MauiContext(services));
        page.Handler = handler;
    }

    sealed class ContextHandler() : ViewHandler<IView, object>(new PropertyMapper<IView, ContextHandler>())
    {
        protected override object CreatePlatformView() => new();
    }

    static string Text(string key) => AppResources.ResourceManager.GetString(key, AppResources.Culture);

    /// <summary>Runs the command that opens the selection dialog and taps the item with this title.</summary>
    static async Task Choose(AppWithServer app, System.Windows.Input.ICommand open, string title)
    {
        await AppWithServer.OnMain(() => open.Execute(null));
        var dialog = await TripDetailTests.WaitForDialog(app.Host);
        await AppWithServer.Until(() => dialog.SearchItems.Any(x => x.Title == title), what: () => title + " in the selection dialog");
        await AppWithServer.OnMain(() => dialog.SelectedSearchItem = dialog.SearchItems.Single(x => x.Title == title));
        await AppWithServer.Until(() => app.Host.Window.Navigation.ModalStack.Count == 0);
    }
}
