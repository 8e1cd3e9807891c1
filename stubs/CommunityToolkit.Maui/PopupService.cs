// Stand-in for CommunityToolkit.Maui on net10.0: shows the popup view registered for a view model as a modal page
// and returns the result the popup closes with. Not the package's code.
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace CommunityToolkit.Maui;

/// <summary>
/// The popup fills a whole modal page here, so there is no outside area to tap. A dismissal from
/// outside comes only from the back button or from another pop of that page, whereas the toolkit
/// dismisses on a tap beside the popup.
/// </summary>
public class PopupService : IPopupService
{
    static readonly ConcurrentDictionary<Type, Type> _viewModelToView = new();
    readonly IServiceProvider _services;

    public PopupService(IServiceProvider services)
    {
        _services = services;
    }

    internal static void AddMapping(Type viewModelType, Type viewType) => _viewModelToView[viewModelType] = viewType;

    public void ShowPopup<TViewModel>(Action<TViewModel> onPresenting) where TViewModel : INotifyPropertyChanged
    {
        _ = ShowPopupAsync(onPresenting);
    }

    public async Task<object?> ShowPopupAsync<TViewModel>(Action<TViewModel> onPresenting, CancellationToken token = default)
        where TViewModel : INotifyPropertyChanged
    {
        var application = Application.Current ?? throw new InvalidOperationException("There is no application to show a popup in.");

        if (!_viewModelToView.TryGetValue(typeof(TViewModel), out var viewType))
            throw new InvalidOperationException($"No popup is registered for {typeof(TViewModel).FullName} (AddTransientPopup).");

        return await application.Dispatcher.DispatchAsync(async () =>
        {
            var popup = (Popup)_services.GetRequiredService(viewType);
            if (popup.BindingContext is not TViewModel viewModel)
            {
                viewModel = _services.GetRequiredService<TViewModel>();
                popup.BindingContext = viewModel;
            }

            onPresenting(viewModel);

            var page = application.Windows.FirstOrDefault()?.Page
                ?? throw new InvalidOperationException("There is no page to show a popup on.");

            var host = new PopupPage(popup);
            var closed = popup.WaitForResult(host, page.Navigation, application);
            await page.Navigation.PushModalAsync(host, false);
            popup.RaiseOpened();

            using (token.Register(() => popup.Close()))
                return await closed;
        });
    }

    /// <summary>The modal page a popup is shown in.</summary>
    sealed class PopupPage : ContentPage
    {
        readonly Popup _popup;

        public PopupPage(Popup popup)
        {
            _popup = popup;
            Content = popup;
            if (popup.Color is not null)
                BackgroundColor = popup.Color;
        }

        protected override bool OnBackButtonPressed()
        {
            if (_popup.CanBeDismissedByTappingOutsideOfPopup)
                _popup.DismissFromOutside();
            return true;
        }
    }
}
