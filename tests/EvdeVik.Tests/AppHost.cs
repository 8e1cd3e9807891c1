using EvdeVik.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Xunit;

// The app's platform state (Application.Current, IPlatformApplication.Current, Essentials) is
// process-wide, so tests that start it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvdeVik.Tests;

/// <summary>
/// Starts the app as 002_EvdeVik/Host does: the platform's part of MAUI (stubs/MauiHost) with its
/// data in a new temporary folder, MauiProgram.CreateMauiApp(), IPlatformApplication.Current, the
/// App and its window. Dispose removes the folder.
/// </summary>
public sealed class AppHost : IDisposable, IPlatformApplication
{
    private readonly bool _ownsDataDirectory;

    private AppHost(string dataDirectory, MauiApp mauiApp, bool ownsDataDirectory)
    {
        DataDirectory = dataDirectory;
        MauiApp = mauiApp;
        _ownsDataDirectory = ownsDataDirectory;
    }

    public string DataDirectory { get; }

    public MauiApp MauiApp { get; }

    public IServiceProvider Services => MauiApp.Services;

    public App App { get; private set; }

    public Window Window { get; private set; }

    IApplication IPlatformApplication.Application => App;

    /// <summary>The page the user sees: the window's page, through navigation and tab containers.</summary>
    public Page CurrentPage => Leaf(Window.Navigation.ModalStack.LastOrDefault() ?? Window.Page);

    /// <summary>
    /// Starts the app. beforeStart runs once the platform is installed and before the app is built
    /// (e.g. to set preferences such as the API URL). With a dataDirectory the app starts on the
    /// data (preferences, secure storage) left there by an earlier start, and Dispose keeps it.
    /// </summary>
    public static AppHost Start(Action beforeStart = null, string dataDirectory = null)
    {
        var ownsDataDirectory = dataDirectory == null;
        dataDirectory ??= Path.Combine(Path.GetTempPath(), "evdevik-tests-" + Guid.NewGuid().ToString("N"));
        MauiHost.Platform.Install(dataDirectory);
        beforeStart?.Invoke();

        // On the main thread, as Android's MauiApplication and activity start the app.
        return MauiHost.Platform.Dispatcher.DispatchAsync(() =>
        {
            var host = new AppHost(dataDirectory, MauiProgram.CreateMauiApp(), ownsDataDirectory);
            IPlatformApplication.Current = host;
            host.App = (App)host.Services.GetRequiredService<IApplication>();
            MauiHost.Platform.Attach(host.App, host.Services);
            host.Window = (Window)((IApplication)host.App).CreateWindow(null);
            return host;
        }).GetAwaiter().GetResult();
    }

    public T Get<T>() => Services.GetRequiredService<T>();

    /// <summary>Waits (polling) until the current page is a TPage, and returns it.</summary>
    public async Task<TPage> WaitForPage<TPage>(TimeSpan? timeout = null) where TPage : Page
    {
        var deadline = DateTime.UtcNow + (timeout ?? TimeSpan.FromSeconds(10));
        while (CurrentPage is not TPage)
        {
            if (DateTime.UtcNow > deadline)
                throw new TimeoutException($"Expected a {typeof(TPage).Name}, the current page is {CurrentPage?.GetType().Name}.");
            await Task.Delay(20);
        }
        return (TPage)CurrentPage;
    }

    public void Dispose()
    {
        // The app's start (a task in App's constructor) ends by setting Application.Current's page, which after
        // Dispose is the next test's app (its login page, once the retries against a stopped server give up):
        // let it end first.
        SpinWait.SpinUntil(() => CurrentPage is not LoadingPage, TimeSpan.FromSeconds(30));
        MauiApp.Dispose();
        if (!_ownsDataDirectory)
            return;
        try
        {
            Directory.Delete(DataDirectory, true);
        }
        catch (IOException)
        {
        }
    }

    private static Page Leaf(Page page) => page switch
    {
        NavigationPage { CurrentPage: { } current } => Leaf(current),
        TabbedPage { CurrentPage: { } current } => Leaf(current),
        _ => page,
    };
}
