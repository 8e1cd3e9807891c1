/*
 * Wires the named elements of the trips page to TripsViewModel members by property name. Every
 * SetBinding here has no source, so each path resolves against whatever BindingContext the
 * elements inherit, and the bindings can be applied before or after that context is set. The
 * element fields must already be assigned when this runs.
 */
using Microsoft.Maui.Controls;

namespace EvdeVik.Views
{
    public partial class TripsPage : BaseContentPage
    {
        private void ApplyBindings()
        {
            TripsRefreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(TripsViewModel.IsRefreshing));
            TripsRefreshView.SetBinding(RefreshView.CommandProperty, nameof(TripsViewModel.RefreshCommand));

            TripsList.SetBinding(ItemsView.ItemsSourceProperty, nameof(TripsViewModel.Trips));
            // ItemsView runs this command when scrolling gets within the remaining-items threshold
            // of the end, which lets the view model add more trips.
            TripsList.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, nameof(TripsViewModel.RemainingTripItemsThresholdReachedCommand));

            EndDatePicker.SetBinding(DatePicker.DateProperty, nameof(TripsViewModel.EndDate));

            SearchBarEntry.SetBinding(Entry.TextProperty, nameof(TripsViewModel.SearchQuery));
            // The path goes through CurrentSearchItem, so a null item leaves the label at its
            // default text.
            CurrentSearchItemLabel.SetBinding(Label.TextProperty, $"{nameof(TripsViewModel.CurrentSearchItem)}.Title");
            CancelSearchButton.SetBinding(Button.CommandProperty, nameof(TripsViewModel.CancelSearchCommand));
            MenuButton.SetBinding(Button.CommandProperty, nameof(TripsViewModel.ToggleMenuCommand));

            // The list's height is whatever row height value the view model exposes, not a
            // measured size.
            SearchList.SetBinding(VisualElement.HeightRequestProperty, nameof(TripsViewModel.SearchListRowHeight));
            SearchList.SetBinding(ItemsView.ItemsSourceProperty, nameof(TripsViewModel.SearchItems));
            SearchList.SetBinding(SelectableItemsView.SelectedItemProperty, nameof(TripsViewModel.SelectedSearchItem));
            SearchList.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, nameof(TripsViewModel.RemainingSearchItemsThresholdReachedCommand));

            // IsBusy drives both running and visibility, so the spinner is hidden whenever it is
            // not running.
            BusyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(TripsViewModel.IsBusy));
            BusyIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(TripsViewModel.IsBusy));

            PrivateTripButton.SetBinding(Button.CommandProperty, nameof(TripsViewModel.PrivateTripCommand));
            BusinessTripButton.SetBinding(Button.CommandProperty, nameof(TripsViewModel.BusinessTripCommand));
            CommuteTripButton.SetBinding(Button.CommandProperty, nameof(TripsViewModel.CommuteTripCommand));

            // IsMenuVisible shows the backdrop and the panel together.
            MenuBackground.SetBinding(VisualElement.IsVisibleProperty, nameof(TripsViewModel.IsMenuVisible));
            // Tapping the backdrop runs the same toggle as MenuButton, so a tap outside closes an
            // open menu.
            MenuBackgroundTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(TripsViewModel.ToggleMenuCommand));
            MenuPanel.SetBinding(VisualElement.IsVisibleProperty, nameof(TripsViewModel.IsMenuVisible));

            NewCorrectionTripButton.SetBinding(Button.CommandProperty, nameof(TripsViewModel.NewCorrectionTripCommand));
            SearchByAdministrationButton.SetBinding(Button.CommandProperty, nameof(TripsViewModel.SearchByAdministrationCommand));
            ShowMileageButton.SetBinding(Button.CommandProperty, nameof(TripsViewModel.ShowMileageCommand));
            AnnualOverviewButton.SetBinding(Button.CommandProperty, nameof(TripsViewModel.ShowAnnualOverviewCommand));
        }
    }
}
