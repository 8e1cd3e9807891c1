/*
 * Starts the app: it applies the saved theme, merges the color and style dictionaries, shows a
 * loading page as the main page and, on a background task, restores the session before switching
 * to the main tabs or the login container. CreateWindow then forwards window resume and stop
 * events to the same session service and logs each lifecycle event. AddAppLogger registers
 * AppLoggingProvider, which gives every log category an AppLogger. That logger formats every entry
 * but passes only Error and Critical entries on to App Center crash tracking.
 */
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Services;
using FreshMvvm.Maui;
using Polly;
using Refit;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using AsyncAwaitBestPractices;
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;

namespace EvdeVik;

public partial class App : Application
{
	/// <summary>
	/// Kept as a field because the window event handlers in CreateWindow call it long after the
	/// constructor has returned.
	/// </summary>
	private readonly ISessionService _sessionService;
	private readonly ILogger<App> _loggingService;

	//>> CONTRUCTOR
	public App()
	{
		InitializeComponent();

		// Theme index mapping: 0 follows the system theme, 1 forces dark, and any other value (2,
		// or even a negative number) forces light.
		var userPreferences = ServiceLocator.Resolve<IUserPreferences>();

		if(userPreferences.SelectedThemeIndex == 0) 
			Application.Current.UserAppTheme = AppTheme.Unspecified;
		else if( userPreferences.SelectedThemeIndex == 1)
			Application.Current.UserAppTheme = AppTheme.Dark;
		else
			Application.Current.UserAppTheme = AppTheme.Light;

		Application.Current.Resources.MergedDictionaries.Add(new Views.ColorResourcesEvdeVik());
		Application.Current.Resources.MergedDictionaries.Add(new Views.AppStyleResources());

		_sessionService = ServiceLocator.Resolve<ISessionService>();
		var navigationService = ServiceLocator.Resolve<INavigationService>();
		var authorizationService = ServiceLocator.Resolve<IAuthorizationService>();
		_loggingService = ServiceLocator.Resolve<ILogger<App>>();

		// The loading page becomes the first main page and is registered under Loading, so the
		// navigation service can later switch the root away from it.
		var container = new FreshNavigationContainer(FreshPageModelResolver.ResolvePageModel<Views.LoadingViewModel>());
		navigationService.AddNavigationContainer(NavigationContainer.Loading, container);
		Application.Current.MainPage = container;

		// Registers the default mappers and both the light and dark chart themes once, before any
		// chart page is created.
		LiveCharts.Configure(config =>
			config
				.AddDefaultMappers()
				.AddLightTheme()
				.AddDarkTheme()
				);

		// Runs on a background task so the constructor returns and the loading page can render;
		// SafeFireAndForget keeps any exception from reaching the constructor.
		Task.Run(async () =>
		{
			// Stays null when there is no internet access, so an offline start always ends on the
			// login container.
			var user = (UserDTO)null;

		    //>> Try to authentificate the user
			if (Connectivity.NetworkAccess == NetworkAccess.Internet)
			{
				_loggingService.LogWarning("[LOGIN] [STARTUP] Authentication start, trying to get Session user...");
				try
				{
					user = await _sessionService.GetSessionUser();
				}
				catch (Exception ex)
				{
					_loggingService.LogError(ex, "[LOGIN] [STARTUP] Could not get Session user.");
				}
			}

			if (user != null)
			{
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
				// The rights cache refresh is started without awaiting, so switching to the main
				// tabs does not wait for it.
				Task.Run(async () => await authorizationService.UpdateGlobalRightsCache()).SafeFireAndForget();
				_loggingService.LogInformation("[LOGIN] [STARTUP] Authentication succesfull, retreived Session user.");
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
				await navigationService.SwitchSelectedRootContainer(NavigationContainer.MainTabs, true, false);
			}
			else
			{
				_loggingService.LogInformation("[LOGIN] [STARTUP] Authentication failed, could not get Session user! Navigating to Login page.");
				await navigationService.SwitchSelectedRootContainer(NavigationContainer.Login, false, false);
			}
		}).SafeFireAndForget();
				
	}



	#region Bonus: Catch App Level Events

    protected override Window CreateWindow(IActivationState activationState)
	{
		Window window = base.CreateWindow(activationState);

		// The session service is notified 50 ms after the Resumed event, on a thread-pool task, so
		// the event handler itself returns at once.
		window.Resumed += (s, e) =>
		{
			Task.Run(async () =>
		    {
				await Task.Delay(50);
			     _sessionService.OnAppWillResume();
			     _loggingService.LogInformation("||>> App resumed.");
		    });
		};

		// Unlike resume, the stop notification runs synchronously inside the Stopped event.
		window.Stopped += (s, e) =>
		{
			_sessionService.OnAppWillStop();
			_loggingService.LogInformation("||>> App sent to background.");
		};

		window.Created += (s, e) =>
		{
			_loggingService.LogInformation("||>> App (RE)STARTED.");
		};

		window.Destroying += (s, e) =>
		{
			_loggingService.LogInformation("||>> App killed!");
		};
		
		return window;
	}

	#endregion
}

public static class AppLoggerExtensions
{
	/// <summary>
	/// Registers AppLoggingProvider as a singleton ILoggerProvider and binds the options delegate,
	/// then returns the builder so the call can be chained.
	/// </summary>
	public static ILoggingBuilder AddAppLogger(this ILoggingBuilder loggerBuilder, Action<MetroLog.MicrosoftExtensions.LoggerOptions> configure)
	{
		loggerBuilder.Services.AddSingleton<ILoggerProvider, AppLoggingProvider>();
		loggerBuilder.Services.Configure(configure);
		return loggerBuilder;
	}
}

public class AppLoggingProvider : ILoggerProvider
{
    public AppLoggingProvider()
    {
    }

    /// <summary>
    /// Keeps only the text after the last dot: "EvdeVik.App" becomes "App". A name with no dot, or
    /// whose only dot is at index 0, is kept whole, and "A." becomes an empty string.
    /// </summary>
    public ILogger CreateLogger(string categoryName)
    {
	    var lastIndexOfDot = categoryName.LastIndexOf('.');
	    if (lastIndexOfDot > 0)
		    categoryName = categoryName.Substring(lastIndexOfDot + 1);

	    return new AppLogger(categoryName);
    }

    public void Dispose()
    {
    }
}

public class AppLogger : ILogger
{
	private readonly string Category;
	public IDisposable BeginScope<TState>(TState state) 
	{
		return null;
	}

	public bool IsEnabled(LogLevel logLevel)
	{	
		return true;
	}

	public AppLogger(string category) 
	{
		this.Category = category;
	}

    /// <summary>
    /// The formatter runs for every level. Only Error and Critical entries are sent to
    /// Crashes.TrackError, with the formatted text under the "message" key, and all other levels
    /// are dropped after formatting.
    /// </summary>
    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
    {
        var message = formatter(state, exception);
		if(logLevel == LogLevel.Error || logLevel == LogLevel.Critical)
		{
			Microsoft.AppCenter.Crashes.Crashes.TrackError(exception, new Dictionary<string, string>{{"message", message}});
		}
    }
}
