// The start of EvdeVik on net10.0. It does what the Android host (MauiApplication and the main
// activity) does and no more: installs the platform's part of MAUI (dispatcher, Essentials) with
// its data in a folder, builds the MAUI app, sets IPlatformApplication.Current, creates the App
// and its window, and prints each page that becomes the main or current page until it is stopped
// (Ctrl+C, or after --seconds N).
//
// Usage: dotnet run --project 002_EvdeVik/Host -- [--data DIR] [--seconds N] [--api URL] [--login USER:PASSWORD[:CODE]] [--tab TITLE]
// The data folder (preferences, secure storage, app data) is --data, else $EVDEVIK_DATA, else ./.appdata.
// --api URL does what choosing an API URL on the Settings page does (adds it to the preferences'
// BaseApiUrls and selects it with SelectedApiIndex) before the app starts. --login fills in the login
// page and runs its login command (and pastes the one-time code into the code's first entry when the server asks for one). --tab
// selects the main tab with that title once the main tabs are shown, as tapping it does.
using EvdeVik;
using EvdeVik.Services;
using EvdeVik.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

string? dataDirectory = Environment.GetEnvironmentVariable("EVDEVIK_DATA");
double? seconds = null;
string? apiUrl = null;
string[]? login = null;
string? tab = null;
for (var i = 0; i < args.Length; i++)
{
    if (args[i] == "--data" && i + 1 < args.Length)
        dataDirectory = args[++i];
    else if (args[i] == "--seconds" && i + 1 < args.Length)
        seconds = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
    else if (args[i] == "--api" && i + 1 < args.Length)
        apiUrl = args[++i].TrimEnd('/');
    else if (args[i] == "--login" && i + 1 < args.Length && args[i + 1].Split(':') is { Length: 2 or 3 } parts)
        (login, i) = (parts, i + 1);
    else if (args[i] == "--tab" && i + 1 < args.Length)
        tab = args[++i];
    else
    {
        Console.Error.WriteLine("Usage: EvdeVik.Host [--data DIR] [--seconds N] [--api URL] [--login USER:PASSWORD[:CODE]] [--tab TITLE]");
        return 2;
    }
}
dataDirectory = Path.GetFullPath(string.IsNullOrEmpty(dataDirectory) ? ".appdata" : dataDirectory);

MauiHost.Platform.Install(dataDirectory);
Console.WriteLine($"EvdeVik host: data in {dataDirectory}");
if (apiUrl != null)
{
    var preferences = new UserPreferences();
    var urls = preferences.BaseApiUrls.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();
    if (!urls.Contains(apiUrl))
        urls.Add(apiUrl);
    preferences.BaseApiUrls = string.Join(",", urls);
    var builtInUrls = new SettingsService(preferences, Microsoft.Extensions.Logging.Abstractions.NullLogger<SettingsService>.Instance).TestApiUrls;
    preferences.SelectedApiIndex = builtInUrls.Count + urls.IndexOf(apiUrl);
    Console.WriteLine($"EvdeVik host: API URL {apiUrl} (SelectedApiIndex {preferences.SelectedApiIndex})");
}

// On the main thread, as Android's MauiApplication and main activity start the app; what a tap
// runs below is handed to it too.
var window = await MainThread.InvokeOnMainThreadAsync(() =>
{
    var mauiApp = MauiProgram.CreateMauiApp();
    var platformApplication = new HostApplication(mauiApp.Services);
    IPlatformApplication.Current = platformApplication;

    var watcher = new PageWatcher();
    var app = (Application)mauiApp.Services.GetRequiredService<IApplication>();
    platformApplication.Application = app;
    MauiHost.Platform.Attach(app, mauiApp.Services);
    watcher.Watch(app);

    var window = (Window)((IApplication)app).CreateWindow(null);
    watcher.Watch(window);
    return window;
});

var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) =>
{
    e.Cancel = true;
    stop.TrySetResult();
};
if (seconds is { } limit)
    _ = Task.Delay(TimeSpan.FromSeconds(limit)).ContinueWith(_ => stop.TrySetResult());

if (login != null)
{
    // As a user would: once the login page has appeared and its view model has started.
    LoginViewModel? loginViewModel = null;
    while (!stop.Task.IsCompleted && (loginViewModel is not { IsInitialized: true, Username: not null }))
    {
        await Task.Delay(50);
        loginViewModel = PageWatcher.Leaf(window.Page!).BindingContext as LoginViewModel;
    }
    if (loginViewModel != null)
    {
        Console.WriteLine($"EvdeVik host: logging in as {login[0]}");
        await MainThread.InvokeOnMainThreadAsync(() =>
        {
            (loginViewModel.Username, loginViewModel.Password) = (login[0], login[1]);
            return loginViewModel.LoginCommand.ExecuteAsync();
        });
        if (CommunityToolkit.Maui.Alerts.Snackbar.LastShown is { } shown)
            Console.WriteLine($"snackbar: {shown.Text}");
        if (loginViewModel.IsOtpDialogVisible && login.Length == 3 && login[2].Length == 6)
        {
            Console.WriteLine("EvdeVik host: pasting the one-time code");
            var before = CommunityToolkit.Maui.Alerts.Snackbar.LastShown;
            await MainThread.InvokeOnMainThreadAsync(() => ((LoginPage)PageWatcher.Leaf(window.Page!)).FindByName<Entry>("FirstEntry").Text = login[2]);
            while (!stop.Task.IsCompleted && window.Page is not TabbedPage && CommunityToolkit.Maui.Alerts.Snackbar.LastShown == before)
                await Task.Delay(50);
            if (CommunityToolkit.Maui.Alerts.Snackbar.LastShown is { } codeShown && codeShown != before)
                Console.WriteLine($"snackbar: {codeShown.Text}");
        }
    }
}

if (tab != null)
{
    while (!stop.Task.IsCompleted && window.Page is not TabbedPage)
        await Task.Delay(50);
    if (window.Page is TabbedPage tabs && tabs.Children.FirstOrDefault(child => child.Title == tab) is { } chosen)
        await MainThread.InvokeOnMainThreadAsync(() => tabs.CurrentPage = chosen);
}

await stop.Task;

foreach (var error in MauiHost.Platform.DispatchErrors)
    Console.Error.WriteLine($"dispatch error: {error}");
Console.WriteLine("EvdeVik host: stopped");
return 0;

/// <summary>What MauiApplication is on Android: the app's services and its Application.</summary>
sealed class HostApplication(IServiceProvider services) : IPlatformApplication
{
    public IServiceProvider Services { get; } = services;

    public IApplication Application { get; set; } = null!;
}

/// <summary>
/// Prints each page that becomes the main or current page: the app's main page, the window's page,
/// modal pages, navigation pushes and pops, and the current tab of a tabbed page.
/// </summary>
sealed class PageWatcher
{
    private readonly object _gate = new();
    private readonly HashSet<object> _watched = new(ReferenceEqualityComparer.Instance);
    private Page? _lastShown;

    // The app sets Application.MainPage (obsolete in MAUI 10 but still the way it switches pages).
#pragma warning disable CS0618
    public void Watch(Application app)
    {
        app.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(Application.MainPage) && app.Windows.Count == 0)
                Show("main page", app.MainPage);
        };
        Show("main page", app.MainPage);
    }
#pragma warning restore CS0618

    public void Watch(Window window)
    {
        window.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(Window.Page))
                Show("main page", window.Page);
        };
        window.ModalPushed += (_, e) => Show("modal pushed", e.Modal);
        window.ModalPopped += (_, _) => Show("modal popped", window.Navigation.ModalStack.LastOrDefault() ?? window.Page);
        Show("main page", window.Page);
    }

    private void Show(string how, Page? page)
    {
        if (page is null)
            return;

        lock (_gate)
        {
            WatchContainers(page);
            var shown = Leaf(page);
            if (ReferenceEquals(shown, _lastShown))
                return;
            _lastShown = shown;
            Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {how}: {shown.GetType().FullName} \"{shown.Title}\"");
        }
    }

    private void WatchContainers(Page page)
    {
        if (!_watched.Add(page))
            return;

        switch (page)
        {
            case NavigationPage navigation:
                navigation.Pushed += (_, e) => Show("pushed", e.Page);
                navigation.Popped += (_, _) => Show("popped to", navigation.CurrentPage);
                navigation.PoppedToRoot += (_, _) => Show("popped to", navigation.CurrentPage);
                if (navigation.CurrentPage is { } current)
                    WatchContainers(current);
                break;
            case TabbedPage tabs:
                tabs.CurrentPageChanged += (_, _) => Show("tab", tabs.CurrentPage);
                foreach (var child in tabs.Children)
                    WatchContainers(child);
                break;
        }
    }

    public static Page Leaf(Page page) => page switch
    {
        NavigationPage { CurrentPage: { } current } => Leaf(current),
        TabbedPage { CurrentPage: { } current } => Leaf(current),
        _ => page,
    };
}
