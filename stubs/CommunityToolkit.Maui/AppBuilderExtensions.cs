// Stand-in for CommunityToolkit.Maui on net10.0: the builder and service-collection extensions the app calls. Not the package's code.
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using System.ComponentModel;

namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    /// <summary>Registers the popup service (<see cref="IPopupService"/>).</summary>
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder)
    {
        builder.Services.AddSingleton<IPopupService, PopupService>();
        return builder;
    }

    /// <summary>Registers a popup view and its view model as transient services, and the view as the one shown for that view model.</summary>
    public static IServiceCollection AddTransientPopup<TPopupView, TPopupViewModel>(this IServiceCollection services)
        where TPopupView : Popup
        where TPopupViewModel : class, INotifyPropertyChanged
    {
        PopupService.AddMapping(typeof(TPopupViewModel), typeof(TPopupView));
        services.AddTransient<TPopupView>();
        services.AddTransient<TPopupViewModel>();
        return services;
    }
}
