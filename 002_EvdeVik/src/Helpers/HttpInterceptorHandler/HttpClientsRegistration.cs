/*
 * Registers what the app resolves from the MAUI container: the app services as singletons (they
 * hold and share state), the Refit client of the backend behind the token-adding handler, every
 * page model and page as transients (found by reflection, so new pages need no new lines), and the
 * popup views with their view models. It also sets the page-model mapper (XxxViewModel to XxxPage).
 */
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Views;
using EvdeVik.ApiService;
using EvdeVik.ApiService.DataAccess;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Services;
using EvdeVik.Views;
using FreshMvvm.Maui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Refit;

namespace EvdeVik.Helpers.HttpInterceptorHandler;

public static class HttpClientsRegistration
{
    public static MauiAppBuilder RegisterHttpClients(this MauiAppBuilder builder)
    {
        var services = builder.Services;

        services.AddSingleton<IUserPreferences, UserPreferences>();
        services.AddSingleton<ISettingsService, SettingsService>();
        services.AddSingleton<IDialogService, DialogService>();
        services.AddSingleton<IApiManager, ApiManager>();
        services.AddSingleton<ISessionService, SessionService>();
        services.AddSingleton<IAuthorizationService, AuthorizationService>();
        services.AddSingleton<INavigationService, NavigationService>();
        services.AddSingleton<IFleetSubscibeService, FleetSubscribeService>();
        services.AddSingleton<IAdministrationSubscibeService, AdministrationSubscribeService>();
        services.AddSingleton<ISignalsSubscribeService, SignalsSubscribeService>();
        services.AddSingleton<IPlatformSpecificsService, PlatformSpecificsService>();

        // The backend client: the base URL of the settings, 10 s a request, and the handler that
        // puts the current access token in the Authorization header of the routes that carry one.
        services.AddRefitClient<IEvdeVikApi>()
            .ConfigureHttpClient((provider, client) =>
            {
                client.BaseAddress = new Uri(provider.GetRequiredService<ISettingsService>().BaseApiUrl);
                client.Timeout = TimeSpan.FromSeconds(10);
            })
            .ConfigurePrimaryHttpMessageHandler(provider => new AuthHttpClientHandler(
                () => Task.FromResult(provider.GetRequiredService<ISettingsService>().AuthAccessToken),
                provider.GetRequiredService<ILogger<ApiManager>>()));

        var types = typeof(HttpClientsRegistration).Assembly.GetTypes()
            .Where(type => type.IsClass && !type.IsAbstract && !type.IsGenericTypeDefinition)
            .ToList();

        foreach (var type in types.Where(type => typeof(BaseViewModel).IsAssignableFrom(type) || typeof(Page).IsAssignableFrom(type)))
            services.AddTransient(type);

        // Each popup view XxxDialog is shown for its view model XxxDialogViewModel.
        var addTransientPopup = typeof(AppBuilderExtensions).GetMethod(nameof(AppBuilderExtensions.AddTransientPopup));
        foreach (var popupType in types.Where(type => typeof(Popup).IsAssignableFrom(type)))
        {
            var viewModelType = types.FirstOrDefault(type => type.FullName == popupType.FullName + "ViewModel");
            if (viewModelType != null)
                addTransientPopup.MakeGenericMethod(popupType, viewModelType).Invoke(null, [services]);
        }

        FreshPageModelResolver.PageModelMapper = new MvvmPageMapper();

        return builder;
    }
}
