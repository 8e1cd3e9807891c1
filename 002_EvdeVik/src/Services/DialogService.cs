/*
 * Provides the app's user prompts. Popups go through the injected popup service, alert dialogs go
 * through the main page on the UI dispatcher, and snackbars share one style that the constructor
 * builds. The injecting constructor calls the parameterless one first, so the style is set before
 * the popup service is stored. OK/Cancel and OK-only dialogs both run through ShowAlertAsync,
 * which fills in missing button titles from localized resources.
 */
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using EvdeVik.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using System;
using System.Threading.Tasks;

using static EvdeVik.Resx.AppResources;

namespace EvdeVik.Services;
public class DialogService : IDialogService
{
    /// <summary>
    /// Built once from application resources and reused for every snackbar.
    /// </summary>
    SnackbarOptions _snackbarOptions;
    /// <summary>
    /// Set only by the injecting constructor, so both popup methods need an instance built that
    /// way.
    /// </summary>
    readonly IPopupService _popupService;

    public DialogService(IPopupService popupService) : this()
    {
        _popupService = popupService;
    }
    public DialogService()
    {
        // The casts below assume both keys exist in the application resources and hold Color
        // values.
        Application.Current.Resources.TryGetValue("ChecklistBackgroundStart", out object bgConfirmColor);
        Application.Current.Resources.TryGetValue("AccentColor", out object buttonConfirmColor);

        var font = Microsoft.Maui.Font.OfSize("OSRegular", 14);
        _snackbarOptions = new SnackbarOptions
        {
            BackgroundColor = (Color)bgConfirmColor,
            TextColor = Colors.White,
            ActionButtonTextColor = (Color)buttonConfirmColor,
            CornerRadius = new CornerRadius(10),
            Font = font,
            ActionButtonFont = font,
        };
    }
    public void ShowPopup<T>(Action<T> viewModelAction) where T : BaseViewModel
    {
        _popupService.ShowPopup(viewModelAction);
    }

    /// <summary>
    /// Completes with whatever the popup returns when it closes.
    /// </summary>
    public async Task<object> ShowPopupAsync<T>(Action<T> viewModelAction) where T : BaseViewModel => await _popupService.ShowPopupAsync(viewModelAction);


    public async Task<bool> ShowOkCancelDialog(string title, string message, string okButtonTitle = null, string cancelButtonTitle = null)
    {
        return await ShowAlertAsync(title, message, true, okButtonTitle, cancelButtonTitle);
    }

    public async Task ShowOkDialog(string title, string message, string okButtonTitle = null)
    {
        await ShowAlertAsync(title, message, false, okButtonTitle);
    }

    /// <summary>
    /// With hasAcceptButton it shows two buttons and returns the user's choice. Otherwise it shows
    /// one button and returns true once the alert closes.
    /// </summary>
    async Task<bool> ShowAlertAsync(string title, string message, bool hasAcceptButton = false, string okButtonTitle = null, string cancelButtonTitle = null)
    {
        cancelButtonTitle ??= Cancel;
        okButtonTitle ??= OK;
      
        if (hasAcceptButton)
        {
            bool result = false;
            // DisplayAlert must run on the UI thread. Awaiting DispatchAsync waits for the dialog
            // to close, so result holds the choice before it is returned.
            await Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(async () =>
            {
                result = await Microsoft.Maui.Controls.Application.Current.MainPage.DisplayAlert(title, message, okButtonTitle, cancelButtonTitle);
            });

            return result;
        }

        await Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(async () =>
        {
           await Microsoft.Maui.Controls.Application.Current.MainPage.DisplayAlert(title, message, okButtonTitle);
        });

        // A one-button alert offers no choice, so the result is fixed.
        return true;
    }

    public async Task ShowSnackbar(string message, string buttonTitle = "", TimeSpan? duration = default, IView anchorView = null)
    {
        // The second argument is the default value, so the action button has no callback and
        // tapping it only dismisses the snackbar.
        var snackbar = Snackbar.Make(message, default, buttonTitle, duration, _snackbarOptions, anchorView);
        await snackbar.Show();
    }
}
