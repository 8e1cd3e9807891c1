/*
 * Code-behind for a trips page that shows and hides a search overlay (SearchBox and SearchList) as
 * the search entry gains and loses focus, or when a search result is picked. Showing the overlay
 * fades it in and sets the view model's IsMenuVisible to false. On Android, each size allocation
 * also sets the layout grid's top margin to the status bar height from a resolved platform
 * service.
 */
using EvdeVik.Platforms.Helpers;
using System.Linq;
using EvdeVik.Services;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Networking;


namespace EvdeVik.Views;

public partial class TripsPage : BaseContentPage
{

    TripsViewModel _viewModel;

    public TripsPage()
	{
		InitializeComponent();
		ApplyBindings();
	}

    CollectionView TripListCollectionView => TripsList;

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // The as cast gives null for any other context type, and ShowSearchList dereferences
        // _viewModel, so a TripsViewModel must be bound before the search entry is focused.
        if (BindingContext != null)
            _viewModel = BindingContext as TripsViewModel;
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        // Layout passes close the overlay, unless the user is typing in the search entry.
        if (!SearchBarEntry.IsFocused)
        {
            SearchList.IsVisible = false;
            SearchBox.IsVisible = false;
        }

        if (DeviceInfo.Current.Platform == DevicePlatform.Android)
        {
            int statusBarHeight = ServiceLocator.Resolve<IPlatformSpecificsService>().GetStatusBarHeight();

            // Only the top margin is replaced, so repeated allocations reset it to the same value
            // instead of adding to it.
            LayoutGrid.Margin = new Microsoft.Maui.Thickness(
                LayoutGrid.Margin.Left,
                statusBarHeight,
                LayoutGrid.Margin.Right,
                LayoutGrid.Margin.Bottom);
        }
    }

    protected override bool OnBackButtonPressed()
    {
        return base.OnBackButtonPressed();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        MainThread.BeginInvokeOnMainThread(() =>
        {
            this.SearchBarEntry.Unfocus();
            this.TripListCollectionView.Focus();
        });
    }

    private void SearchItemList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        HideSearchList();

        // The list is hidden in both cases, but the keyboard is dismissed only when an item is
        // actually selected.
        if (e.CurrentSelection?.FirstOrDefault() != null)
        {
            HideSearchList();
            KeyboardHelper.HideKeyboard();
            this.TripListCollectionView.Focus();
        }
    }

    private void NoBorderEntry_Focused(object sender, FocusEventArgs e)
    {
        ShowSearchList();
    }

    private void ShowSearchList()
    {
        _viewModel.IsMenuVisible = false;
        // Resetting opacity first makes every fade start from invisible.
        SearchBox.Opacity = 0;
        SearchBox.IsVisible = true;
        SearchList.IsVisible = true;
        SearchBox.FadeTo(1, 300, Easing.CubicOut);
    }

    private void HideSearchList()
    {
        // The fade is not awaited and visibility is cleared at once, so the overlay disappears
        // immediately.
        SearchBox.FadeTo(0, 300, Easing.CubicOut);
        SearchList.IsVisible = false;
        SearchBox.IsVisible = false;
    }

    private void NoLineEntry_Unfocused(object sender, FocusEventArgs e)
    {
        HideSearchList();
    }
}
