/*
 * Builds the MAUI app on Android. It forwards activity results to MSAL, then registers the App
 * class, the HTTP clients, Google Maps, the custom handlers, the fonts, the effects, the Community
 * Toolkit, Firebase start-up, SkiaSharp and the app logger. Most of this is chained on one
 * builder, and Build returns the finished MauiApp.
 */
using SkiaSharp.Views.Maui.Controls.Hosting;
using CommunityToolkit.Maui;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.LifecycleEvents;
using FreshMvvm.Maui;
using Maui.GoogleMaps;
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;

using EvdeVik.Services;
using Microsoft.Identity.Client;
using Plugin.Firebase.CloudMessaging;
#if ANDROID
using Plugin.Firebase.Core.Platforms.Android;
using Android.Views;
using Android.App;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Runtime;
#endif

using EvdeVik.Helpers.Effects;
using EvdeVik.Helpers.CustomControls;
#if ANDROID
using EvdeVik.Platforms.Android;
using Android.Content.Res;
using TouchEffect = EvdeVik.Helpers.Effects.TouchEffect.TouchEffect;
#endif
using TouchRoutingEffect = EvdeVik.Helpers.Effects.TouchEffect.TouchRoutingEffect;
using AiForms.Settings;
using MetroLog;
using CommunityToolkit.Maui.Storage;
using Polly;
using EvdeVik.Helpers.HttpInterceptorHandler;

namespace EvdeVik;

public static class MauiProgram
{

	/// <summary>
	/// The try block covers only the registration. CrossFirebase.Initialize runs later, inside each
	/// Android activity OnCreate, so an exception it throws is not caught here.
	/// </summary>
	static MauiAppBuilder RegisterFirebaseServices(this MauiAppBuilder builder)
	{
		try
		{
#if ANDROID
			builder.ConfigureLifecycleEvents(events =>
			{
				events.AddAndroid(android => android.OnCreate(async (activity, _) =>
						CrossFirebase.Initialize(activity)));
			});
#endif
		}
		catch (Exception ex)
		{
			System.Console.WriteLine($"Error trying to init Firebase Messaging\n{ex}");
		}

		return builder;
	}

    public static MauiApp CreateMauiApp()
	{
		var builder = MauiApp.CreateBuilder();


		// Add this to receive authentication callback to the module
		// https://github.com/AzureAD/microsoft-authentication-library-for-dotnet/wiki/Apple-Android-and-Windows-broker-support-with-MSAL.NET
#if ANDROID
		    builder.ConfigureLifecycleEvents(platform => platform.AddAndroid(android => android.OnActivityResult(
				    (activity, rc, result, data) => AuthenticationContinuationHelper.SetAuthenticationContinuationEventArgs(rc, result, data)))); 
#endif


		builder
            .UseMauiApp<App>()
            .RegisterHttpClients()
            .UseGoogleMaps()
			.ConfigureMauiHandlers(handlers =>
			{
	            // Maps the clustered map control to its Android handler and pairs TabbedPage with
	            // the custom TabbedPageRenderer in place of the default.
#if ANDROID
	            handlers.AddHandler<Maui.GoogleMaps.Clustering.ClusteredMap, Maui.GoogleMaps.Android.ClusteredMapHandler>();
#endif
			    handlers.AddSettingsViewHandler();

#if ANDROID
				handlers.AddHandler<DetectBackPressEntry, DetectBackPressEntryHandler>();
				handlers.AddHandler(typeof(TabbedPage), typeof(TabbedPageRenderer));
#endif
			})
			.ConfigureFonts(fonts =>
			{
				// The second argument is the alias that pages use as FontFamily, for example
				// "OSBold" for OpenSans-Bold.ttf.
				fonts.AddFont("OpenSans-Regular.ttf", "OSRegular");
				fonts.AddFont("OpenSans-Bold.ttf", "OSBold");
				fonts.AddFont("OpenSans-Variable.ttf", "OSVariable");
			})

			.ConfigureEffects(effects =>
			{
				// Each routing effect used in shared code is paired with the platform effect that
				// carries it out.
#if ANDROID
				effects.Add<TouchRoutingEffect, TouchEffect>();
				effects.Add<ChangeColorSwitchRoutingEffect, ChangeColorSwitchEffect>();
				effects.Add<SafeAreaInsetsRoutingEffect, SafeAreaInsetsEffect>();
#endif
			})
			.UseMauiCommunityToolkit()
			.RegisterFirebaseServices()
            .UseSkiaSharp()
            .Logging.AddAppLogger(options => 
			{
				// Sets MinLevel to Error in the MetroLog options that AddAppLogger binds through
				// Configure.
				options.MinLevel = Microsoft.Extensions.Logging.LogLevel.Error;
			});
			;

		System.Diagnostics.Debug.WriteLine("RUNNING with ASYNC ROUTING ENABLED !");

		return builder.Build();
	}
}
