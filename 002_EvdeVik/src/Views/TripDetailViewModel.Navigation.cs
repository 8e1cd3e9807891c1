/*
 * Decides whether the trip page may close, and carries out saving and closing. CanNavigateAway
 * folds the date pickers into Trip, prompts when edits are unsaved, and closes through
 * CloseAndDispose. SaveChanges validates the distances, sends the update and then goes through the
 * same check. While _isNavigatingBack is set, a call to CanNavigateAway returns true at once.
 */
namespace EvdeVik.Views;

using EvdeVik.Services;
using EvdeVik.Helpers.Behaviors;
using Resx;
using EvdeVik.ApiService.Dto;
using Helpers;
using Helpers.Extensions;
using Views.Dialogs;
using FreshMvvm.Maui;

public partial class TripDetailViewModel
{
    public async Task<bool> CanNavigateAway(bool popPage)
    {
        if (_isNavigatingBack)
        {
            _allowBackNavigationResetEvent.Set();
            return true;
        }

        var closeView = true;

        // The date pickers are written into Trip before comparing, so the check sees the current
        // picker values.
        OnStartDateChanged();
        OnEndDateChanged();

        if (_tripClone.To.DateTime == null ? !Trip.Equals(_tripClone, true) : !Trip.Equals(_tripClone))
        {
            closeView = await _dialogService.ShowOkCancelDialog(
                            AppResources.DiscardChanges,
                            AppResources.DiscardChangesMessage,
                            null,
                            null);
        }

        // On Android with popPage set, the page is closed here and false is returned after the
        // close has been done.
        if (popPage & closeView && DeviceInfo.Current.Platform == DevicePlatform.Android)
        {
            _isNavigatingBack = true;

            await CloseAndDispose();

            // Reset the state after navigation is completed
            _isNavigatingBack = false;

            return false;
        }
        else if (closeView)
        {
            await CloseAndDispose();
        }

        return closeView;
    }

    internal async Task SaveChanges()
    {
        try
        {
            // Stops any driver search; the empty catch absorbs the case where the finished load
            // has already disposed the source.
            _loadUsersTaskCancellationTokenSource?.Cancel();
        }
        catch (ObjectDisposedException)
        { }

        // Distance and PrivateDetourKm must both pass DecimalRegex with 7 and 2; otherwise an
        // input error is shown and nothing is sent.
        if (NumericValidationBehavior.DecimalRegex(7, 2, Trip.Distance.ToString())
            && NumericValidationBehavior.DecimalRegex(7, 2, Trip.PrivateDetourKm.ToString()))
        {
            if (!Trip.Equals(_tripClone))
            {
                // A refused or failed update keeps the page open with the edits, to try again or discard.
                if ((await _apiManager.UpdateTrip(Trip))?.IsSuccessStatusCode != true)
                {
                    await _dialogService.ShowOkDialog(AppResources.Error, AppResources.PleaseTryAgain);
                    return;
                }

                if (_tripClone.Remarks != Trip.Remarks)
                {
                    // Raised only after a successful update, carrying the new remarks, and only
                    // when they differ from the snapshot.
                    AddedComment?.Invoke(this, Trip.Remarks);
                }

                // The snapshot now points at the saved trip itself, so the following
                // CanNavigateAway finds no unsaved changes to ask about.
                _tripClone = Trip;
            }

            await CanNavigateAway(true);
        }
        else
        {
            await _dialogService.ShowOkDialog(AppResources.ValidationError, AppResources.IncorrectInput, null);
        }
    }

    private async Task CloseAndDispose()
    {
        try
        {
            _loadUsersTaskCancellationTokenSource?.Cancel();
        }
        catch (ObjectDisposedException)
        { }

        var navService = _navigationService.GetNavigationContainer(NavigationContainer.MainTabs);
        await navService?.PopToRoot();
        await navService?.PopPage();
    }
}
