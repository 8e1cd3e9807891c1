using EvdeVik.Services;
using EvdeVik.Views;
using EvdeVikServer;
using FreshMvvm.Maui;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace EvdeVik.Tests;

/// <summary>
/// The backend's replacement (stubs/EvdeVikServer) started in process on a free port, and the app
/// started as the Host starts it (AppHost) with its own API URL setting pointing at the server:
/// preferences BaseApiUrls (the user's URLs, after the built-in ones) and SelectedApiIndex, as the
/// Settings page keeps them. LoginAsync logs in through the login page's LoginViewModel.
/// <code>
/// await using var app = await AppWithServer.StartLoggedInAsync();   // behind the login, on the main tabs
/// var tabs = app.Tabs;                                               // the tab container NavigationService built
/// var vm = app.Tab&lt;MoreNavigationViewModel&gt;();                       // a tab's view model
/// var api = app.Get&lt;IApiManager&gt;();                                  // any registered service
/// </code>
/// </summary>
public sealed class AppWithServer : IAsyncDisposable
{
    public const string User = "anna.devries";
    public const string Password = "Fleet#2024";
    public const string CodeUser = "bram.jansen";
    public const string CodeUserPassword = "Drive#2024";
    public const string CodeUserCode = "246810";

    private readonly string _dataDirectory;

    private AppWithServer(RunningServer server, string dataDirectory)
    {
        Server = server;
        _dataDirectory = dataDirectory;
    }

    /// <summary>The server: its ApiUrl, Store and Tokens (e.g. Tokens.ExpireAccessTokens()).</summary>
    public RunningServer Server { get; }

    /// <summary>The running app (see AppHost: Services, App, Window, WaitForPage).</summary>
    public AppHost Host { get; private set; }

    public T Get<T>() => Host.Get<T>();

    /// <summary>The page the user sees (through navigation and tab containers, and modal pages).</summary>
    public Page CurrentPage => Host.CurrentPage;

    /// <summary>The main tab container, once logged in.</summary>
    public FreshTabbedNavigationContainer Tabs => Host.Window.Page as FreshTabbedNavigationContainer;

    /// <summary>The view model of the tab whose root page is bound to a TViewModel (null when there is no such tab).</summary>
    public TViewModel Tab<TViewModel>() where TViewModel : class =>
        Tabs?.TabbedPages.Select(page => page.BindingContext).OfType<TViewModel>().FirstOrDefault();

    /// <summary>Makes the tab whose root page is bound to the view model the current tab, as a tap on the tab does.</summary>
    public Task ShowTab(object viewModel) =>
        OnMain(() => Tabs.CurrentPage = Tabs.Children.Cast<NavigationPage>().Single(tab => tab.RootPage.BindingContext == viewModel));

    /// <summary>Starts the server and the app; the app ends on its login page (no saved session).</summary>
    public static async Task<AppWithServer> StartAsync(Action<ServerOptions> configure = null)
    {
        // The seeded days count back from yesterday, so that they lie wholly in the past whatever the time of day.
        var server = await EvdeVikServerHost.StartAsync(port: 0, seedPath: null, configure: options =>
        {
            options.AnchorDate = DateTime.Today.AddDays(-1);
            configure?.Invoke(options);
        });
        var app = new AppWithServer(server, Path.Combine(Path.GetTempPath(), "evdevik-tests-" + Guid.NewGuid().ToString("N")));
        app.StartApp();
        await app.Host.WaitForPage<LoginPage>();
        return app;
    }

    /// <summary>Starts the server and the app, and logs in (by default as anna.devries, who has every right).</summary>
    public static async Task<AppWithServer> StartLoggedInAsync(string user = User, string password = Password, Action<ServerOptions> configure = null)
    {
        var app = await StartAsync(configure);
        await app.LoginAsync(user, password);
        return app;
    }

    /// <summary>
    /// Logs in on the login page: user name and password into its LoginViewModel, then its login
    /// command; returns once the main tabs are the window's page.
    /// </summary>
    public async Task LoginAsync(string user = User, string password = Password)
    {
        var login = await EnterCredentials(user, password);
        if (!login.LoginCommand.CanExecute(null))
            throw new InvalidOperationException("The login button is disabled.");
        await OnMain(() => login.LoginCommand.ExecuteAsync());
        await WaitForMainTabs();
    }

    /// <summary>Fills in user name and password on the login page and returns its view model (the command not run).</summary>
    public async Task<LoginViewModel> EnterCredentials(string user, string password)
    {
        var page = await Host.WaitForPage<LoginPage>();
        var login = (LoginViewModel)page.BindingContext;
        // As a user types only once the page has appeared: the view model's start fills in the saved user name.
        await Until(() => login.IsInitialized && login.Username != null, null, () => "the login page's view model to start");
        await OnMain(() => (login.Username, login.Password) = (user, password));
        return login;
    }

    /// <summary>
    /// Runs what a tap runs (a command, a choice, text typed) on the app's main thread, as the platform's
    /// UI does, and returns once it has run; the Func&lt;Task&gt; form once its task has ended.
    /// </summary>
    public static Task OnMain(Action tap) => MainThread.InvokeOnMainThreadAsync(tap);

    /// <inheritdoc cref="OnMain(Action)"/>
    public static Task OnMain(Func<Task> tap) => MainThread.InvokeOnMainThreadAsync(tap);

    /// <summary>Waits until the main tab container is the window's page and returns it.</summary>
    public async Task<FreshTabbedNavigationContainer> WaitForMainTabs(TimeSpan? timeout = null)
    {
        await Until(() => Tabs != null, timeout, () => $"the main tabs (the window shows {Host.Window.Page?.GetType().Name}, the page {CurrentPage?.GetType().Name})");
        return Tabs;
    }

    /// <summary>Stops the app and starts it again on the same data (preferences, secure storage) and server.</summary>
    public void Restart()
    {
        Host.Dispose();
        StartApp();
    }

    /// <summary>
    /// Polls until the condition holds (or throws TimeoutException, 20 s by default: on a slow machine,
    /// with ApiManager's retries waiting 2/4/8 s). The condition is read on the main thread, as the UI
    /// reads: between the main thread's blocks, never in a list it is filling item by item. The app fills
    /// some collections on other threads, so a condition reading one while it is being replaced may
    /// throw: that counts as "not yet".
    /// </summary>
    public static async Task Until(Func<bool> condition, TimeSpan? timeout = null, Func<string> what = null)
    {
        var deadline = DateTime.UtcNow + (timeout ?? TimeSpan.FromSeconds(20));
        Exception last = null;
        while (!await Holds())
        {
            if (DateTime.UtcNow > deadline)
                throw new TimeoutException("Waited in vain for " + (what?.Invoke() ?? "the condition") + ".", last);
            await Task.Delay(20);
        }

        async Task<bool> Holds()
        {
            try
            {
                return await MainThread.InvokeOnMainThreadAsync(condition);
            }
            catch (Exception ex) when (ex is InvalidOperationException or ArgumentException or IndexOutOfRangeException or NullReferenceException)
            {
                last = ex;
                return false;
            }
        }
    }

    public async ValueTask DisposeAsync()
    {
        Host?.Dispose();
        await Server.DisposeAsync();
        try
        {
            Directory.Delete(_dataDirectory, true);
        }
        catch (IOException)
        {
        }
    }

    private void StartApp() => Host = AppHost.Start(() => PointAppAt(Server.ApiUrl), _dataDirectory);

    /// <summary>What choosing a URL on the Settings page leaves in the preferences: the URL among the user's API URLs, and its index selected.</summary>
    public static void PointAppAt(string apiUrl)
    {
        var preferences = new UserPreferences();
        var urls = preferences.BaseApiUrls.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();
        if (!urls.Contains(apiUrl))
            urls.Add(apiUrl);
        preferences.BaseApiUrls = string.Join(",", urls);
        var builtIn = new SettingsService(preferences, NullLogger<SettingsService>.Instance).TestApiUrls;
        preferences.SelectedApiIndex = builtIn.Count + urls.IndexOf(apiUrl);
    }
}
