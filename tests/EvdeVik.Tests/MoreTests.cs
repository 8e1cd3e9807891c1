using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using AiForms.Settings;
using CommunityToolkit.Maui.Alerts;
using EvdeVik.Resx;
using EvdeVik.Services;
using EvdeVik.Views;
using Microsoft.AspNetCore.Http;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Newtonsoft.Json;
using Plugin.Firebase.CloudMessaging;
using Xunit;

namespace EvdeVik.Tests;

/// <summary>
/// The More tab after logging in: settings, help centre, notifications; and a tapped push
/// notification that opens its tab. Pages are reached through the More page's menu command.
/// </summary>
public class MoreTests
{
    // ------------------------------------------------------------ settings

    // Choosing "Dark" sets the app's theme, keeps it for the next start and closes the settings.
    [Fact]
    public async Task Settings_Theme_IsAppliedAndKeptForTheNextStart()
    {
        await using var app = await StartLoggedIn();
        var (page, vm) = await OpenSettings(app);

        await AppWithServer.OnMain(() => Picker(page, vm.Themes).SelectedItem = Text("Dark"));

        Assert.Equal(AppTheme.Dark, Application.Current.UserAppTheme);
        await app.Host.WaitForPage<MoreNavigationPage>();
        app.Restart();
        Assert.Equal(AppTheme.Dark, Application.Current.UserAppTheme);
    }

    // The default vehicle comes from the fleet on the server and is kept per user.
    [Fact]
    public async Task Settings_DefaultVehicle_IsChosenFromTheFleetAndKeptForTheUser()
    {
        await using var app = await StartLoggedIn();
        var (page, vm) = await OpenSettings(app);
        var vehicle = vm.EquipmentItems[2];

        await AppWithServer.OnMain(() => Picker(page, vm.EquipmentItems).SelectedIndex = 2);

        var session = app.Get<ISessionService>();
        Assert.Equal(vehicle.Id, session.SelectedAdministrationId);
        var kept = JsonConvert.DeserializeObject<List<KeyValuePair<long, long>>>(app.Get<IUserPreferences>().DefaultAdministrationPerUser);
        Assert.Equal(new KeyValuePair<long, long>(session.CurrentUser.Id, vehicle.Id), kept[0]);
    }

    // Each map switch is kept in the preferences; the ones that need a restart say so.
    [Fact]
    public async Task Settings_MapSwitches_AreKeptWithTheRestartNotice()
    {
        await using var app = await StartLoggedIn();
        var (page, _) = await OpenSettings(app);
        var preferences = app.Get<IUserPreferences>();
        var switches = new (string Title, Func<bool> Kept)[]
        {
            (Text("EnableClustering"), () => preferences.IsClusteringEnabled),
            (Text("EnableShowVehicleNumber"), () => preferences.IsVehicleNumberVisible),
            (Text("EnableAlwaysShowPinLabels"), () => preferences.ShowPinLabelsByDefault),
            (Text("EnableShowPinGroupColor"), () => preferences.ShowPinGroupColor),
            (Text("ShowAdministrationAsFirstScreen"), () => preferences.ShowAdministrationAsFirstScreen),
        };

        foreach (var (title, kept) in switches)
        {
            var cell = Cells(page).OfType<AiForms.Settings.SwitchCell>().Single(c => c.Title == title);
            var on = !cell.On;
            await AppWithServer.OnMain(() => cell.On = on);
            Assert.Equal(on, kept());
        }

        Assert.Equal(Text("RestartToEnable"), ((Snackbar)Snackbar.LastShown).Text);
    }

    // A new API URL is checked with apps/GetVersionValid on the server, kept, and can be chosen.
    [Fact]
    public async Task Settings_AddApiUrl_IsCheckedOnTheServerKeptAndChosen()
    {
        await using var app = await StartLoggedIn();
        var dialogs = Dialogs.Install(app.Host.Window);
        var (page, vm) = await OpenSettings(app);
        var url = app.Server.ApiUrl.Replace("127.0.0.1", "localhost");

        await AddApiUrl(page, vm, dialogs, url + "/");
        var done = await dialogs.Next<AlertArguments>();
        await AppWithServer.OnMain(() => done.SetResult(true));

        Assert.Equal("Succeeded", done.Title);
        Assert.Contains(url, app.Get<IUserPreferences>().BaseApiUrls.Split(','));
        Assert.Contains(url, vm.ApiItems);
        await AppWithServer.OnMain(() => Picker(page, vm.ApiItems).SelectedItem = url);
        Assert.Equal(url, app.Get<ISettingsService>().BaseApiUrl);
    }

    // A URL that does not answer apps/GetVersionValid, or one already in the list, is not added.
    [Fact]
    public async Task Settings_AddApiUrl_RefusesAFailingOrDuplicateUrl()
    {
        await using var app = await StartLoggedIn();
        var dialogs = Dialogs.Install(app.Host.Window);
        var (page, vm) = await OpenSettings(app);
        var count = vm.ApiItems.Count;

        await AddApiUrl(page, vm, dialogs, app.Server.BaseAddress + "nothing");
        var failed = await dialogs.Next<AlertArguments>();
        await AppWithServer.OnMain(() => failed.SetResult(true));
        await AddApiUrl(page, vm, dialogs, app.Server.ApiUrl);
        var duplicate = await dialogs.Next<AlertArguments>();
        await AppWithServer.OnMain(() => duplicate.SetResult(true));

        Assert.Equal("Error Status", failed.Title);
        Assert.Equal("Duplicate", duplicate.Title);
        Assert.Equal(count, vm.ApiItems.Count);
    }

    // "Contact us" offers mail, phone and links; the choice opens the mail app or the browser.
    [Fact]
    public async Task Settings_Contact_OpensMailOrTheBrowser()
    {
        await using var app = await StartLoggedIn();
        var dialogs = Dialogs.Install(app.Host.Window);
        var (page, _) = await OpenSettings(app);
        MauiHost.Platform.Opened.Clear();

        foreach (var choice in new[] { Text("Email"), Text("LinkedIn"), Text("Website") })
        {
            await AppWithServer.OnMain(() => CommandCell(page, Text("FeedbackTitle")).Tap());
            var sheet = await dialogs.Next<ActionSheetArguments>();
            Assert.Equal(new[] { Text("Email"), Text("Telephone"), Text("LinkedIn"), Text("Facebook"), Text("Website") }, sheet.Buttons);
            await AppWithServer.OnMain(() => sheet.SetResult(choice));
        }

        await AppWithServer.Until(() => MauiHost.Platform.Opened.Count == 3);
        Assert.Equal(
            new[] { ("Email", "mailto:info@company.example?subject=Inquiry"), ("Browser", "https://www.linkedin.com/company/example-company/"), ("Browser", "https://www.company.example/") },
            MauiHost.Platform.Opened.Select(o => (o.By, o.Target)));
    }

    // "Rate" opens the app's store page; "Version" shows the app, user and device.
    [Fact]
    public async Task Settings_RateAndVersion_OpenTheStoreAndShowTheDevice()
    {
        await using var app = await StartLoggedIn();
        var dialogs = Dialogs.Install(app.Host.Window);
        var (page, vm) = await OpenSettings(app);
        MauiHost.Platform.Opened.Clear();

        await AppWithServer.OnMain(() => CommandCell(page, Text("RateTitle")).Tap());
        await AppWithServer.OnMain(() => CommandCell(page, vm.VersionString).Tap());
        var version = await dialogs.Next<AlertArguments>();
        await AppWithServer.OnMain(() => version.SetResult(true));

        // Opened is process-wide: an earlier test's late open may land in it too, so look for the store page itself.
        static bool IsStore(MauiHost.OpenedItem o) => (o.By, o.Target) == ("Launcher", "market://details?id=EvdeVik");
        await AppWithServer.Until(() => MauiHost.Platform.Opened.Any(IsStore), what: () => "the store page, opened: " + string.Join("; ", MauiHost.Platform.Opened));
        Assert.Single(MauiHost.Platform.Opened, IsStore);
        Assert.Equal(Text("DeviceInfo"), version.Title);
        Assert.Contains("User: " + AppWithServer.User, version.Message);
    }

    // "Log out" on the settings page runs the view model's log-out: back to the login page.
    [Fact]
    public async Task Settings_Logout_ReturnsToTheLoginPage()
    {
        await using var app = await StartLoggedIn();
        var (page, _) = await OpenSettings(app);

        await AppWithServer.OnMain(() => Cells(page).OfType<CommandCell>().Single(c => c.AutomationId == "Button_Logout").Tap());

        await app.Host.WaitForPage<LoginPage>();
        Assert.Null(app.Get<ISessionService>().CurrentUser);
    }

    // ------------------------------------------------------------ help centre

    // Opening the help centre logs on to the site with the session's token (a session cookie)
    // and shows the help pages in the user's language.
    [Fact]
    public async Task HelpCenter_LogsOnWithTheSessionTokenInTheUsersLanguage()
    {
        using var requests = new ServerRequests();
        await using var app = await StartLoggedIn();
        var language = CultureInfo.DefaultThreadCurrentUICulture;
        CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("nl-NL");
        try
        {
            var page = await Open<HelpCenterPage>(app, typeof(HelpCenterViewModel));
            var vm = (HelpCenterViewModel)page.BindingContext;

            var logOn = await requests.Next(app.Server.BaseAddress.Port, "/logon/TokenLogOn");
            Assert.Equal(("POST", 200), (logOn.Method, logOn.Status));
            Assert.StartsWith("EvdeVikSession=", logOn.SetCookie);
            await AppWithServer.Until(() => vm.SourceUrl != null);
            Assert.Equal("https://support.evdevik.com/hc/nl", vm.SourceUrl);
        }
        finally
        {
            CultureInfo.DefaultThreadCurrentUICulture = language;
        }
    }

    // The help centre's web view stays on the help hosts and closes on the site's log-out.
    [Fact]
    public async Task HelpCenter_StaysOnTheHelpHostsAndClosesOnLogout()
    {
        await using var app = await StartLoggedIn();
        var page = await Open<HelpCenterPage>(app, typeof(HelpCenterViewModel));
        var webView = page.FindByName<WebView>("hybridWebView");

        var elsewhere = await Navigate(webView, "https://www.example.com/");
        var help = await Navigate(webView, "https://support.evdevik.com/hc/en-gb/articles/1");
        var zendesk = await Navigate(webView, "https://evdevik.zendesk.com/hc/en-gb");
        await Navigate(webView, "https://support.evdevik.com/access/logout");

        Assert.Equal((true, false, false), (elsewhere.Cancel, help.Cancel, zendesk.Cancel));
        await app.Host.WaitForPage<MoreNavigationPage>();
    }

    // ------------------------------------------------------------ notifications

    // Notifications are grouped by day (newest first) with unread ones marked; "read all" asks first.
    [Fact]
    public async Task Notifications_GroupedByDay_ReadAllAfterTheQuestion()
    {
        await using var app = await StartLoggedIn();
        var dialogs = Dialogs.Install(app.Host.Window);
        var page = await Open<NotificationsPage>(app, typeof(NotificationsViewModel));
        var vm = (NotificationsViewModel)page.BindingContext;
        await AppWithServer.Until(() => vm.NotificationCollection.Count > 0);
        var groups = vm.NotificationCollection.ToList();
        var readAll = page.FindByName<Grid>("LayoutGrid").Children.OfType<Grid>().SelectMany(g => g.Children).OfType<Button>().Single(b => b.Command == vm.MarkAsReadCommand);

        Assert.All(groups, g => Assert.Single(g.Select(n => n.SentDate.Date).Distinct()));
        Assert.Equal(groups.Select(g => g[0].SentDate).OrderByDescending(d => d), groups.Select(g => g[0].SentDate));
        Assert.Equal(groups[0][0].SentDate.ToString("dddd, dd MMMM yyyy"), groups[0].HeaderText);
        var unread = groups.SelectMany(g => g).Count(n => !n.IsRead);

        foreach (var answer in new[] { false, true })
        {
            await AppWithServer.OnMain(() => ((IButtonController)readAll).SendClicked());
            var question = await dialogs.Next<AlertArguments>();
            Assert.Equal(Text("AreYouSure"), question.Title);
            await AppWithServer.OnMain(() => question.SetResult(answer));
            await AppWithServer.Until(() => !vm.MarkAsReadCommand.IsRunning);
            Assert.Equal(answer ? 0 : unread, groups.SelectMany(g => g).Count(n => !n.IsRead));
        }
    }

    // ------------------------------------------------------------ push notifications

    // A tapped push notification switches to the tab its action_navigate names (and pushes no page).
    [Fact]
    public async Task PushNotification_Tapped_SwitchesToItsTab()
    {
        await using var app = await StartLoggedIn();
        var tabs = app.Tabs;

        foreach (var (target, tab) in new[] { ("Trips", typeof(TripsViewModel)), ("Administrations", typeof(AdministrationsViewModel)), ("Map", typeof(MapViewModel)) })
        {
            await AppWithServer.OnMain(() => CrossFirebaseCloudMessaging.Current.OnNotificationTapped(new FCMNotification(new Dictionary<string, string> { ["action_navigate"] = target })));
            await AppWithServer.Until(() => ((NavigationPage)tabs.CurrentPage).RootPage.BindingContext.GetType() == tab, null, () => "the tab of " + target);
        }

        Assert.All(tabs.Children.Cast<NavigationPage>(), tab => Assert.Single(tab.Navigation.NavigationStack));

        // "Inspection" names no tab of its own: it opens the inspection history on the current tab.
        await AppWithServer.OnMain(() => CrossFirebaseCloudMessaging.Current.OnNotificationTapped(new FCMNotification(new Dictionary<string, string> { ["action_navigate"] = "Inspection" })));
        await app.Host.WaitForPage<VehicleInspectionHistoryPage>();
    }

    // ------------------------------------------------------------ helpers

    static async Task<AppWithServer> StartLoggedIn()
    {
        return await AppWithServer.StartLoggedInAsync();
    }

    /// <summary>A text of the app's resources (most of AppResources' properties are internal).</summary>
    static string Text(string name) => AppResources.ResourceManager.GetString(name, AppResources.Culture);

    /// <summary>Switches to the More tab and runs its menu command for the page of the view model.</summary>
    static async Task<TPage> Open<TPage>(AppWithServer app, Type viewModel) where TPage : Page
    {
        var more = app.Tab<MoreNavigationViewModel>();
        await app.ShowTab(more);
        await AppWithServer.Until(() => more.MenuItems?.ToArray().Any(item => item?.Page == viewModel) == true, null, () => "the More menu");
        await AppWithServer.OnMain(() => more.NavigateToCommand.Execute(viewModel));
        var page = await app.Host.WaitForPage<TPage>();
        Dialogs.Enable(app.Host.Window.Page, page);
        return page;
    }

    /// <summary>Opens the settings page and waits until its view model has loaded the fleet.</summary>
    static async Task<(SettingsPage Page, SettingsViewModel ViewModel)> OpenSettings(AppWithServer app)
    {
        var page = await Open<SettingsPage>(app, typeof(SettingsViewModel));
        var vm = (SettingsViewModel)page.BindingContext;
        await AppWithServer.Until(() => vm.EquipmentItems.Count > 1, null, () => "the fleet in the settings");
        return (page, vm);
    }

    static IEnumerable<Cell> Cells(SettingsPage page) =>
        ((SettingsView)((Grid)page.Content).Children.OfType<ScrollView>().Single().Content).Root.SelectMany(section => section);

    static CommandCell CommandCell(SettingsPage page, string title) => Cells(page).OfType<CommandCell>().Single(c => c.Title == title);

    static IEnumerable<IView> CellViews(SettingsPage page) =>
        Cells(page).OfType<CustomCell>().Select(c => c.Content).OfType<Grid>().SelectMany(grid => grid.Children);

    static Picker Picker(SettingsPage page, object itemsSource) => CellViews(page).OfType<Picker>().Single(p => p.ItemsSource == itemsSource);

    /// <summary>Taps the "add API URL" button and answers its prompt with the URL.</summary>
    static async Task AddApiUrl(SettingsPage page, SettingsViewModel vm, Dialogs dialogs, string url)
    {
        var add = CellViews(page).OfType<ImageButton>().Single(b => b.Command == vm.AddApiUrlCommand);
        await AppWithServer.OnMain(() => ((IButtonController)add).SendClicked());
        var prompt = await dialogs.Next<PromptArguments>();
        await AppWithServer.OnMain(() => prompt.SetResult(url));
    }

    /// <summary>The web view starts to navigate to the URL (as the platform's web view reports it).</summary>
    static async Task<WebNavigatingEventArgs> Navigate(WebView webView, string url)
    {
        var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
        await AppWithServer.OnMain(() => ((IWebViewController)webView).SendNavigating(args));
        return args;
    }
}

/// <summary>
/// Stands in for the platform's alert manager of the app's window: the alerts, action sheets and
/// prompts the app shows are queued here, and the test answers them (SetResult on the arguments).
/// </summary>
public class Dialogs : DispatchProxy
{
    private readonly ConcurrentQueue<object> _requests = new();

    public static Dialogs Install(Window window)
    {
        var alertManager = typeof(Window).Assembly.GetType("Microsoft.Maui.Controls.Platform.IAlertManager", true);
        var proxy = DispatchProxy.Create(alertManager, typeof(Dialogs));
        typeof(Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(window, proxy);
        return (Dialogs)proxy;
    }

    /// <summary>Marks pages as shown on the platform (as their handlers would), so that their dialogs show at once.</summary>
    public static void Enable(params Page[] pages)
    {
        var isPlatformEnabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        foreach (var page in pages)
            isPlatformEnabled.SetValue(page, true);
    }

    /// <summary>Waits for the next dialog, of type T (AlertArguments, ActionSheetArguments or PromptArguments).</summary>
    public async Task<T> Next<T>() where T : class
    {
        object request = null;
        await AppWithServer.Until(() => _requests.TryDequeue(out request), null, () => "a " + typeof(T).Name);
        return Assert.IsType<T>(request);
    }

    protected override object Invoke(MethodInfo method, object[] args)
    {
        if (method.Name is "RequestAlert" or "RequestActionSheet" or "RequestPrompt")
            _requests.Enqueue(args[1]);
        return null;
    }
}


/// <summary>The requests the in-process server answered (ASP.NET Core's diagnostic events), with their results.</summary>
public sealed class ServerRequests : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>, IDisposable
{
    public sealed record Request(int Port, string Method, string Path, int Status, string SetCookie);

    private readonly ConcurrentQueue<Request> _requests = new();
    private readonly List<IDisposable> _subscriptions = new();

    public ServerRequests() => _subscriptions.Add(DiagnosticListener.AllListeners.Subscribe(this));

    /// <summary>Waits for the next answered request to the path on the server's port.</summary>
    public async Task<Request> Next(int port, string path)
    {
        Request found = null;
        await AppWithServer.Until(() => _requests.TryDequeue(out var request) && request.Port == port && request.Path == path && (found = request) != null, null, () => "a request to " + path);
        return found;
    }

    void IObserver<DiagnosticListener>.OnNext(DiagnosticListener listener)
    {
        if (listener.Name == "Microsoft.AspNetCore")
            lock (_subscriptions)
                _subscriptions.Add(listener.Subscribe(this));
    }

    void IObserver<KeyValuePair<string, object>>.OnNext(KeyValuePair<string, object> e)
    {
        if (e.Key == "Microsoft.AspNetCore.Hosting.HttpRequestIn.Stop" && e.Value is HttpContext c)
            _requests.Enqueue(new Request(c.Connection.LocalPort, c.Request.Method, c.Request.Path, c.Response.StatusCode, c.Response.Headers.SetCookie.ToString()));
    }

    void IObserver<DiagnosticListener>.OnCompleted() { }

    void IObserver<DiagnosticListener>.OnError(Exception error) { }

    void IObserver<KeyValuePair<string, object>>.OnCompleted() { }

    void IObserver<KeyValuePair<string, object>>.OnError(Exception error) { }

    public void Dispose()
    {
        lock (_subscriptions)
            _subscriptions.ForEach(s => s.Dispose());
    }
}
