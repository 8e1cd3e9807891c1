/*
 * Lets the user pick a trip driver from a searchable popup backed by paged user lookups. Focusing
 * the driver entry opens a SelectionListDialogViewModel, whose query changes call
 * ExecuteLoadUsers. That cancels any load still in flight, waits briefly for typing to settle, and
 * fetches two pages, which are appended to DriverSearchItems on the main thread and then pushed
 * into the dialog. The picked item becomes SelectedDriver, whose setter writes the driver id and
 * name into Trip and refreshes the save button. _dialogViewmodel also marks whether a popup is
 * open.
 */
namespace EvdeVik.Views;

using AsyncAwaitBestPractices.MVVM;
using AsyncAwaitBestPractices;
using EvdeVik.Services;
using EvdeVik.Views.Dialogs;
using Polly;
using System.Runtime.CompilerServices;
using System.Threading;
using Resx;
using System.Windows.Input;
using EvdeVik.ApiService.Dto;
using EvdeVik.Models;
using EvdeVik.Helpers.Extensions;
using Microsoft.Extensions.Logging;

public partial class TripDetailViewModel
{
    #region driver list fields
    private List<UserDTO> _users = new();
    private CancellationTokenSource _loadUsersTaskCancellationTokenSource;
    private Task _loadUsersTask;
    /// <summary>
    /// Reset to 1 before each search; LoadUsers increments its own parameter copy, so this field
    /// keeps the value 1.
    /// </summary>
    private int _currentUserPage = 1;

    private ICommand _driverEntryFocusedCommand;
    private SelectionListDialogViewModel _dialogViewmodel;
    private ICommand _driverSelectionClearCommand;
    private object _selectedDriver;
    private string _selectedDriverString;
    #endregion

    public ICommand DriverEntryFocusedCommand => _driverEntryFocusedCommand ??= new Command(ExecuteDriverEntryFocusedCommand, CanExecuteDriverEntryFocusedCommand);

    private bool CanExecuteDriverEntryFocusedCommand(object arg) => CanEditDriver;

    public List<UserDTO> DriverSearchItems
    {
        get { return _users; }
        private set
        {
            if (Equals(_users, value))
            {
                return;
            }

            _users = value;
            
            RaisePropertyChanged(nameof(DriverSearchItems));
        }
    }

    private void ExecuteDriverEntryFocusedCommand(object arg)
    {
        // Ignores focus while a popup is already open, so repeated focus events do not stack
        // dialogs.
        if (_dialogViewmodel != null) return;

        DriverSearchItems = new();

        MainThread.BeginInvokeOnMainThread(async () =>
        {
            var resultUser = await _dialogService.ShowPopupAsync<SelectionListDialogViewModel>((vm) =>
            {
                vm.Title = AppResources.SelectDriver;
                vm.SearchQueryChanged += Dialog_SearchQueryChanged;
                _dialogViewmodel = vm;
                // Runs the first load with an empty query, which fetches users unfiltered and
                // without the 500 ms delay.
                Dialog_SearchQueryChanged(this, string.Empty);
            });

            if (resultUser is IListItem resultDriver)
            {
                // The result is matched back by Id against the loaded users; if it is no longer in
                // the list, SelectedDriver becomes null and the trip's driver is cleared.
                SelectedDriver = DriverSearchItems?.FirstOrDefault(x => x.Id == resultDriver.Id);
                DriverSearchItems = new();
            }

            // Reached on every close, whether a driver was picked or the popup was dismissed, and
            // clearing the field lets the next focus open a new popup.
            _dialogViewmodel.SearchQueryChanged -= Dialog_SearchQueryChanged;
            _dialogViewmodel = null;
        });
    }

    private void Dialog_SearchQueryChanged(object sender, string searchQuery)
    {
        Task.Run(async () =>
        {
            await ExecuteLoadUsers(searchQuery);

            if (DriverSearchItems != null)
            {
                // ToList builds a new list of IListItem for the dialog rather than handing over
                // the view model's own list.
                _dialogViewmodel?.ReplaceSearchItems(DriverSearchItems.ToList<IListItem>());
            }
        });
    }

    public ICommand DriverSelectionClearCommand => _driverSelectionClearCommand ??= new Command(ExecuteDriverSelectionClearCommand);

    private void ExecuteDriverSelectionClearCommand()
    {
        if (SelectedDriver != null)
        {
            SelectedDriver = null;
        }
    }

    public object SelectedDriver
    {
        get { return _selectedDriver; }
        set
        {
            if (Equals(_selectedDriver, value))
            {
                return;
            }

            _selectedDriver = value;
            RaisePropertyChanged("SelectedDriverString");
            RaisePropertyChanged("DriverSelectionClearCommand");
            OnSelectedDriverChanged();
            RaisePropertyChanged(nameof(SelectedDriver));
        }
    }

    public void OnSelectedDriverChanged()
    {
        SelectedDriverString = SelectedDriver?.ToString();

        // A null, any value that is not a UserDTO, or a user with Id 0 stores -1 as DriverId
        // rather than keeping the previous driver.
        if (SelectedDriver is UserDTO driver && driver.Id != 0)
        {
            Trip.DriverId = driver.Id;
            Trip.DriverName = driver.FullName;
        }
        else
        {
            Trip.DriverId = -1; // To remove existing driver
            Trip.DriverName = null;
        }

        SaveCommand.RaiseCanExecuteChanged();
    }

    public string SelectedDriverString
    {
        get { return _selectedDriverString; }
        set
        {
            if (string.Equals(_selectedDriverString, value, StringComparison.Ordinal))
            {
                return;
            }

            _selectedDriverString = value;
            
            RaisePropertyChanged(nameof(SelectedDriverString));
        }
    }


    private Task ExecuteLoadUsers(string searchQuery = null)
    {
        if (_loadUsersTask != null)
        {
            // Cancel Task only when it exists and is not completed
            if (_loadUsersTask.Status == TaskStatus.Running || _loadUsersTask.Status == TaskStatus.WaitingToRun || _loadUsersTask.Status == TaskStatus.WaitingForActivation)
            {
                _loadUsersTaskCancellationTokenSource?.Cancel();
            }
        }

        // Each load gets a new source that also cancels itself after 5 seconds, which bounds both
        // the debounce delay and the API calls.
        _loadUsersTaskCancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(5));

        _currentUserPage = 1;

        // Clearing is queued on the main thread, the same thread on which LoadUsers appends
        // results.
        MainThread.BeginInvokeOnMainThread(DriverSearchItems.Clear);

        _loadUsersTask = Task.Run(async () =>
        {
            using (_loadUsersTaskCancellationTokenSource)
            {
                try
                {
                    if (!string.IsNullOrEmpty(searchQuery))
                    {
                        // A non-empty query waits 500 ms first; another keystroke cancels this
                        // source, so the delay throws and only the last query reaches the API.
                        await Task.Delay(TimeSpan.FromMilliseconds(500), _loadUsersTaskCancellationTokenSource.Token);

                        if (_loadUsersTaskCancellationTokenSource?.Token.IsCancellationRequested == false)
                        {
                            await LoadUsers(_loadUsersTaskCancellationTokenSource.Token, searchQuery, _currentUserPage);
                        }
                    }
                    else
                    {
                        await LoadUsers(_loadUsersTaskCancellationTokenSource.Token, string.Empty, _currentUserPage);
                    }
                }
                catch (TaskCanceledException)
                {
                    // Cancellation from a newer search, from a save or close, or from the 5-second
                    // timeout ends here and is only logged.
                    _loggingService.LogInformation("Get Users task was cancelled by user or process.");
                }
                catch (Exception ex)
                {
                    _loggingService.LogInformation($"LoadUsers Task generated exception: {ex}");
                }
            }
        }, _loadUsersTaskCancellationTokenSource.Token);

        return _loadUsersTask;
    }

    private async Task LoadUsers(CancellationToken token, string searchQuery, int currentUserPage)
    {
        // A bulkhead of 2 lets both page requests run at once.
        var bulkhead = Policy.BulkheadAsync(2);

        var policies = new List<Task<PolicyResult<List<UserDTO>>>>();
        
        for (var i = 0; i < 2; i++)
        {
            // The lambdas share the captured page number and each reads then increments it when
            // started, so from 1 the two calls request pages 1 and 2 of 8 users each, up to 16 per
            // search.
            policies.Add(bulkhead.ExecuteAndCaptureAsync(async () =>
            {
                return await _apiManager.GetUsersPaged(searchQuery, currentUserPage++, cancellationToken: _loadUsersTaskCancellationTokenSource.Token, pageSize: 8);
            }));
        }

        // Each page is handled as WhenEach yields it; a page with a null Result is logged, and the
        // other page is still added.
        await foreach (var userPolicyResult in WhenEach(policies, token))
        {
            if (userPolicyResult.Result != null)
            {
                // Added on the main thread, where a newer load clears the list after it has cancelled this one.
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    if (!token.IsCancellationRequested)
                        DriverSearchItems.AddRange(userPolicyResult.Result);
                });
            }
            else
            {
                _loggingService.LogInformation("users is null!");
            }
        }
    }

    /// <summary>
    /// Turns the buckets from the Interleaved helper into an async stream: each bucket is awaited
    /// for its task, then that task for its result, with the token checked around the first await
    /// so a cancelled load stops yielding.
    /// </summary>
    private async IAsyncEnumerable<TResult> WhenEach<TResult>(IEnumerable<Task<TResult>> tasks, [EnumeratorCancellation] CancellationToken token)
    {
        foreach (var bucket in EvdeVik.Helpers.Extensions.TaskExtensions.Interleaved(tasks, token))
        {
            token.ThrowIfCancellationRequested();
            var task = await bucket;
            token.ThrowIfCancellationRequested();
            yield return await task;
        }
    }
}
