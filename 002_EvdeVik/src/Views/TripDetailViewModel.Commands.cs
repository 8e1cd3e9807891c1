/*
 * Drives the save and cancel buttons of the trip detail page. A shared _isBusyClosing flag
 * disables both commands while either one runs, and each command re-raises CanExecuteChanged on
 * both so the UI picks up the change. Save hands off to SaveChanges, and Cancel asks before
 * discarding edits when Trip differs from the _tripClone snapshot.
 */
namespace EvdeVik.Views;

using AsyncAwaitBestPractices.MVVM;
using EvdeVik.Resx;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;

public partial class TripDetailViewModel
{
    private bool _isBusyClosing;
    private AsyncCommand _saveCommand;
    public AsyncCommand SaveCommand => _saveCommand ??= new AsyncCommand(ExecuteSaveCommand, CanSaveCommand);

    /// <summary>
    /// Save stays disabled until the trip and its snapshot are loaded and Trip no longer equals the
    /// snapshot by RideDTO's Equals.
    /// </summary>
    private bool CanSaveCommand(object arg) => Trip != null && _tripClone != null && !Trip.Equals(_tripClone) && !_isBusyClosing;

    private async Task ExecuteSaveCommand()
    {
        _isBusyClosing = true;
        SaveCommand.RaiseCanExecuteChanged();
        CancelCommand.RaiseCanExecuteChanged();

        await SaveChanges();

        // Detaches from the driver dialog, if one is open, so it no longer triggers user loads
        // after saving.
        if (_dialogViewmodel != null) _dialogViewmodel.SearchQueryChanged -= Dialog_SearchQueryChanged;

        _isBusyClosing = false;
        SaveCommand.RaiseCanExecuteChanged();
        CancelCommand.RaiseCanExecuteChanged();
    }

    private AsyncCommand _cancelCommand;

    public AsyncCommand CancelCommand => _cancelCommand ??= new AsyncCommand(ExecuteCancelCommand, CanCancelCommand);

    private bool CanCancelCommand(object arg) => !_isBusyClosing;

    private async Task ExecuteCancelCommand()
    {
        try
        {
            _isBusyClosing = true;
            CancelCommand.RaiseCanExecuteChanged();
            SaveCommand.RaiseCanExecuteChanged();

            var closeView = true;

            // When the snapshot has no end time, the two-argument Equals overload is used with
            // true; a missing Trip or snapshot skips the prompt and closes directly.
            if (_tripClone != null && Trip != null && (_tripClone.To?.DateTime == null ? !Trip.Equals(_tripClone, true) : !Trip.Equals(_tripClone)))
            {
                closeView = await _dialogService.ShowOkCancelDialog(
                                    AppResources.DiscardChanges,
                                    AppResources.DiscardChangesMessage,
                                    null,
                                    null);
            }

            if (closeView)
            {
                await CloseAndDispose();
            }

            _isBusyClosing = false;
            CancelCommand.RaiseCanExecuteChanged();
            SaveCommand.RaiseCanExecuteChanged();
        }
        catch (Exception ex)
        {
            _loggingService.LogError($"ExecuteCancelCommand generated exception: {ex}");
        }
    }
}
