/*
 * Code-behind for the correction-trip page that caches its view model when the binding context
 * changes and resets RootLayout's bottom margin on each size allocation, using the iOS safe-area
 * bottom inset or the Android status bar height. Tap and focus handlers pass focus to the
 * administration, time and date pickers.
 */
using CommunityToolkit.Maui.Views;
using EvdeVik.Helpers;
using EvdeVik.Helpers.Elements;
using EvdeVik.Models;
using EvdeVik.Services;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Platform;

namespace EvdeVik.Views;
using iOSSpec = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

public partial class CorrectionTripPage : BaseContentPage
{
    private CorrectionTripViewModel _viewModel;

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // A null binding context leaves the previously cached view model in place.
        if (BindingContext is not null)
        {
            // The `as` cast stores null when the context is some other type.
            _viewModel = BindingContext as CorrectionTripViewModel;
        }
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
        {
            Thickness safeAreaInsets = iOSSpec.Page.SafeAreaInsets(On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>());

            // Left, top and right margins are kept, and only the bottom is replaced.
            RootLayout.Margin = new Thickness(RootLayout.Margin.Left, RootLayout.Margin.Top, RootLayout.Margin.Right, safeAreaInsets.Bottom);
        }
        else if (DeviceInfo.Current.Platform == DevicePlatform.Android)
        {
            int statusBarHeight = ServiceLocator.Resolve<IPlatformSpecificsService>().GetStatusBarHeight();

            RootLayout.Margin = new Thickness(RootLayout.Margin.Left, RootLayout.Margin.Top, RootLayout.Margin.Right, statusBarHeight);
        }
    }


    private void AdministrationEntry_FocusedEvent(object sender, System.EventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Unfocusing an already focused picker first means the following Focus call always
            // starts a new focus change.
            if (AdministrationPicker.IsFocused)
            {
                AdministrationPicker.Unfocus();
            }

            AdministrationPicker.Focus();
        });
    }

    private void TimePicker_Tapped(object sender, EventArgs e)
    {
        CorrectionTimePicker.Focus();
    }

    private void DatePicker_Tapped(object sender, EventArgs e)
    {
        CorrectionDatePicker.Focus();
    }
}
