/*
 * Shows the trips (rides) of one search item, which is either an administration (EquipmentDTO) or
 * a user (UserDTO) depending on IsSearchByAdministrationSelected. Picking an entry in SearchItems
 * sets CurrentSearchItem and starts ExecuteLoadTrips, which fetches trips backward in three-day
 * windows and appends them to Trips as one group per day. Administrations are fetched once, cached
 * in _allAdministrations and filtered locally. Users are fetched from the API in pages of 20, with
 * typed queries debounced. SearchItems is shared across threads and guarded by _loadUsersLock, and
 * each background load is tracked by a task and a CancellationTokenSource that newer loads cancel.
 * Selected trips can be retyped in bulk through the trip type commands.
 */
using AsyncAwaitBestPractices;
using CommunityToolkit.Mvvm.Input;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Services;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Newtonsoft.Json;
using Polly;
using Polly.Bulkhead;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace EvdeVik.Views
{
    public partial class TripsViewModel : BaseViewModel
    {
        private readonly IUserPreferences _userPreferences;
        private readonly IApiManager _apiManager;
        private readonly IAuthorizationService _authorizationManager;
        private readonly ISessionService _sessionService;
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Makes AddTripsToCollection append one batch of day groups at a time, because its callers
        /// do not await it.
        /// </summary>
        private readonly SemaphoreSlim _addTripsToCollectionSemaphore = new(1, 1);
        /// <summary>
        /// Serializes AddSearchItems so that two concurrent fills cannot both see an empty
        /// SearchItems and add the administration list twice.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSearchItems = new(1, 1);
        private readonly ILogger<TripsViewModel> _loggingService;

        /// <summary>
        /// Runs when data comes back from another page. Any bool, whatever its value, clears the
        /// trips and reloads them, cancelling a load that is still running.
        /// </summary>
        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            if (returnedData is bool)
            {
                // Trips is bound to the view, so it is cleared and reloaded from the main thread.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    Trips.Clear();
                    ExecuteLoadTrips(false, true);
                });
            }
        }

        private bool isImperialSystem;
        /// <summary>
        /// Set only once, in the constructor, from the measurement system of the current user. It
        /// is false when no user is logged in.
        /// </summary>
        public bool IsImperialSystem
        {
            get => isImperialSystem;
            set
            {
                if (isImperialSystem == value)
                {
                    return;
                }
                isImperialSystem = value;
                RaisePropertyChanged(nameof(IsImperialSystem));
            }
        }

        private ObservableRangeCollection<RideGroup> trips = [];
        /// <summary>
        /// Holds one RideGroup per calendar day, newest first. A normal load replaces the whole
        /// instance, while extra loads append to it.
        /// </summary>
        public ObservableRangeCollection<RideGroup> Trips
        {
            get => trips;
            private set
            {
                if (Equals(trips, value))
                {
                    return;
                }
                trips = value;
                RaisePropertyChanged(nameof(Trips));
            }
        }

        private ObservableRangeCollection<IListItem> searchItems = [];
        /// <summary>
        /// Cached administrations, ordered by Id. They are filtered locally for search and used as
        /// the default administration for correction trips. An empty or null fetch leaves the
        /// previous cache in place.
        /// </summary>
        private IEnumerable<IListItem> _allAdministrations;
        public ObservableRangeCollection<IListItem> SearchItems
        {
            get => searchItems;
            set
            {
                if (Equals(searchItems, value))
                {
                    return;
                }
                searchItems = value;
                RaisePropertyChanged(nameof(SearchItems));
            }
        }

        public TripsViewModel(IUserPreferences userPreferences,
                              IApiManager apiManager,
                              IAuthorizationService authorizationManager,
                              ISessionService session,
                              IDialogService dialogService,
                              ILogger<TripsViewModel> loggingService)
        {
            _userPreferences = userPreferences;
            _apiManager = apiManager;
            _authorizationManager = authorizationManager;
            _sessionService = session;
            _dialogService = dialogService;
            // The handler removes itself on logout, so InitializeAsync subscribes it again on the
            // next initialization.
            _sessionService.LoggingOut += _sessionService_LoggingOut;
            _loggingService = loggingService;
            IsImperialSystem = _sessionService.CurrentUser?.MeasurementSystem == SystemOfMeasurement.Imperial;
        }

        /// <summary>
        /// Resets the view to an empty, uninitialized state on logout. All resets happen on the
        /// main thread because each property is bound to the view.
        /// </summary>
        private void _sessionService_LoggingOut(object sender, EventArgs e)
        {
            _sessionService.LoggingOut -= _sessionService_LoggingOut;
            MainThread.BeginInvokeOnMainThread(() =>
            {
                SelectedSearchItem = null;
                ClearSelectedTrips();
                SearchItems = [];
                Trips.Clear();
                // Clearing IsInitialized means the view model must be initialized again after the
                // next login.
                IsInitialized = false;
            });
        }

        public override async Task InitializeAsync()
        {
            // This call is queued to the main thread and does not run inline, so the selection is
            // cleared after this method has queued it.
            DeselectTrips(delay: false);
            IsSearchByAdministrationSelected = _userPreferences.IsSearchByAdministrationSelected;
            // Removing the handler before adding it keeps exactly one subscription, whether or not
            // a logout has already unsubscribed it.
            _sessionService.LoggingOut -= _sessionService_LoggingOut;
            _sessionService.LoggingOut += _sessionService_LoggingOut;
            IsPrivateTripVisible = await _authorizationManager.AuthorizeView(AuthorizationViewRight.PrivateTrips);
            // Falls back to 0 when there is no current user. UserId decides whether another
            // driver's private trips can be selected or opened.
            UserId = _sessionService?.CurrentUser?.Id ?? 0;
            ShowOdometerInTripList = _userPreferences.ShowOdometerInRideList;
            SetSelectedAdministration();
            // Posted after the clearing queued by DeselectTrips. After 50 ms it recomputes
            // IsAnyTripSelected, which starts out as true.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await Task.Delay(50);
                IsAnyTripSelected = SelectedTrips.Count > 0;
            });
        }

        /// <summary>
        /// Restores the administration a user last chose, but only when the session has none yet.
        /// The preference is a JSON list of user-id/administration-id pairs, for example
        /// [{"Key":7,"Value":42}] selects administration 42 for user 7. If the user has no entry,
        /// FirstOrDefault returns a pair whose Value is 0, and nothing is set.
        /// </summary>
        private void SetSelectedAdministration()
        {
            if (_sessionService.SelectedAdministrationId == 0)
            {
                string defaultAdministrationPerUser = _userPreferences.DefaultAdministrationPerUser;
                if (!string.IsNullOrEmpty(defaultAdministrationPerUser))
                {
                    var administrationPerUserDictionary = JsonConvert.DeserializeObject<List<KeyValuePair<long, long>>>(defaultAdministrationPerUser);
                    KeyValuePair<long, long> kvp = administrationPerUserDictionary.FirstOrDefault(x => x.Key == _sessionService.CurrentUser.Id);
                    if (kvp.Value != 0)
                    {
                        _sessionService.SelectedAdministrationId = kvp.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the search list only when the shown item no longer matches the id the session
        /// holds for the active mode. A null CurrentSearchItem always counts as a mismatch, because
        /// a null id compares unequal to any id, including 0.
        /// </summary>
        public override Task OnAppearingAsync()
        {
            IsSearchByAdministrationSelected = _userPreferences.IsSearchByAdministrationSelected;
            if (IsSearchByAdministrationSelected && CurrentSearchItem?.Id != _sessionService.SelectedAdministrationId)
            {
                LoadSearchItems();
            }
            else if (!IsSearchByAdministrationSelected && CurrentSearchItem?.Id != _sessionService.SelectedUserId)
            {
                LoadSearchItems();
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Clears SearchItems and refills it for the active mode. Administrations are fetched in
        /// the background, cached, listed, and then the session's administration (or the first one)
        /// is selected. Users restart paging at page 1.
        /// </summary>
        private void LoadSearchItems(bool loadExtra = false)
        {
            lock (_loadUsersLock)
            {
                SearchItems.Clear();
            }
            if (IsSearchByAdministrationSelected)
            {
                Task.Run(async () =>
                {
                    List<EquipmentDTO> administrations = await _apiManager.GetEquipments();
                    if (administrations?.Count > 0)
                    {
                        // Sorting by Id also makes FirstOrDefault below, and the correction-trip
                        // default, pick the lowest Id.
                        _allAdministrations = administrations.OrderBy(x => x.Id);
                    }
                    // An empty query adds the whole cached list.
                    await AddSearchItems(string.Empty);
                    if (CurrentSearchItem == null || CurrentSearchItem.Id != _sessionService.SelectedAdministrationId)
                    {
                        if (_allAdministrations != null && _allAdministrations.Count() > 0)
                        {
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                IListItem selectedItem = null;
                                if (_sessionService.SelectedAdministrationId != 0)
                                {
                                    // SingleOrDefault throws if two administrations share an Id,
                                    // so ids are expected to be unique.
                                    selectedItem = _allAdministrations.SingleOrDefault(x => x.Id == _sessionService.SelectedAdministrationId);
                                }

                                // Setting SelectedSearchItem runs OnSelectedSearchItemChanged,
                                // which makes this item current and loads its trips.
                                SelectedSearchItem = selectedItem ?? _allAdministrations.FirstOrDefault();
                            });
                        }
                    }
                }).SafeFireAndForget();
            }
            else
            {
                // ExecuteLoadUsers takes the current page and then increments it, so this request
                // asks for page 1 and the next extra load asks for page 2.
                _currentUserPage = 1;
                ExecuteLoadUsers(loadExtra, setIsSearchByUserSelected: true);
            }
        }

        /// <summary>
        /// Adds administrations only while SearchItems is empty, so repeated or overlapping calls
        /// do not duplicate entries. A non-empty query keeps only administrations whose Title
        /// contains it.
        /// </summary>
        private async Task AddSearchItems(string searchQuery)
        {
            await _semaphoreSearchItems.WaitAsync();
            try
            {
                if (SearchItems.Count == 0 && _allAdministrations?.Count() > 0)
                {
                    if (!string.IsNullOrEmpty(searchQuery))
                    {
                        if (_allAdministrations != null)
                        {
                            await MainThread.InvokeOnMainThreadAsync(() =>
                            {
                                lock (_loadUsersLock)
                                {
                                    SearchItems.AddRange(_allAdministrations.Where(ContainsQuery<IListItem>(searchQuery)), NotifyCollectionChangedAction.Add);
                                    SetSearchListRowHeight();
                                }
                            });
                        }
                    }
                    else
                    {
                        await MainThread.InvokeOnMainThreadAsync(() =>
                        {
                            if (_allAdministrations != null)
                            {
                                lock (_loadUsersLock)
                                {
                                    SearchItems.AddRange(_allAdministrations, NotifyCollectionChangedAction.Add);
                                    SetSearchListRowHeight();
                                }
                            }
                        });
                    }
                }
            }
            finally
            {
                _semaphoreSearchItems.Release();
            }
        }

        /// <summary>
        /// Matches when the item's Title contains the query, ignoring case. For example "ams"
        /// matches "Amsterdam Van". An empty query matches every item, because IndexOf returns 0
        /// for an empty string.
        /// </summary>
        internal static Func<TItem, bool> ContainsQuery<TItem>(string query) where TItem : IListItem
        {
            return item => item.Title.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The pending trip load and its token source. ExecuteLoadTrips uses them to decide whether
        /// to cancel that load or to skip a new one.
        /// </summary>
        private Task _loadTripsTask;
        private CancellationTokenSource _loadTripsTaskCancellationTokenSource;
        /// <summary>
        /// Starts LoadTrips in the background. If a load is still pending, a caller with
        /// cancelRunningTask (a new item, date or refresh) cancels it, while a scroll-triggered
        /// extra load is dropped and only logged. Busy is set before the load starts and cleared,
        /// together with IsRefreshing, when it ends in any way.
        /// </summary>
        private void ExecuteLoadTrips(bool loadExtra, bool cancelRunningTask, bool isRefreshing = false)
        {
            if (_loadTripsTask != null &&
                (_loadTripsTask.Status == TaskStatus.Running || _loadTripsTask.Status == TaskStatus.WaitingToRun || _loadTripsTask.Status == TaskStatus.WaitingForActivation))
            {
                if (cancelRunningTask)
                {
                    _loadTripsTaskCancellationTokenSource.Cancel();
                }
                else
                {
                    _loggingService.LogInformation("Could not start task with lower priority, loadTripsTask already running!");
                    return;
                }
            }
            // Each load cancels itself 6 seconds after it starts, so that time limit covers all of
            // its API calls together.
            var loadTripsCancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(6));
            _loadTripsTaskCancellationTokenSource = loadTripsCancellationTokenSource;

            SetBusy(true);
            _loadTripsTask = Task.Run(async () =>
            {
                // The local copy lets each task dispose its own token source, even after a newer
                // load has replaced the field.
                using (loadTripsCancellationTokenSource)
                {
                    try
                    {
                        await LoadTrips(loadTripsCancellationTokenSource.Token, loadExtra);
                    }
                    catch (TaskCanceledException t)
                    {
                        _loggingService.LogInformation("Get Trips task was cancelled by user or process.");
                    }
                    catch (Exception ex)
                    {
                        _loggingService.LogInformation($"LoadTrips Task generated exception: {ex}");
                    }
                    finally
                    {
                        SetBusy(false);
                        IsRefreshing = false;
                    }
                }
            });
        }

        /// <summary>
        /// Paging cursor: the start of the last date window fetched. Extra loads continue backward
        /// from it. It starts at tomorrow's midnight.
        /// </summary>
        private DateTime _lastLoadedDate = DateTime.Now.Date.AddDays(1);
        /// <summary>
        /// Fetches a three-day window ending at midnight after EndDate, or ending at the cursor for
        /// extra loads, and moves the cursor to the window's start. For example, EndDate at day D
        /// 14:00 gives a window from D-2 00:00 to D+1 00:00, and the next extra load gets D-5 to
        /// D-2.
        /// </summary>
        private async Task LoadTrips(CancellationToken cancellationToken, bool loadExtra = false)
        {
            if (CurrentSearchItem == null)
            {
                return;
            }

            DateTime toDate;
            if (!loadExtra)
            {
                // A normal load starts from an empty, new Trips instance, replaced on the main
                // thread before any batch is appended.
                await MainThread.InvokeOnMainThreadAsync(() => { Trips = []; });
                toDate = EndDate.Date.AddDays(1);
            }
            else
                toDate = _lastLoadedDate.Date;
            _loggingService.LogInformation($"Last loaded date: {_lastLoadedDate.Date}");

            _lastLoadedDate = toDate.AddDays(-3);
            List<RideDTO> trips = await GetTrips(_lastLoadedDate, toDate, cancellationToken).ConfigureAwait(false);
            int totalTripsCount = trips?.Count ?? 0;
            AddTripsToCollection(trips);
            // With 10 or fewer trips in the window, jumps back over empty periods. Each pass asks
            // for the last trip before the cursor and fetches the three days before it. Passes
            // repeat until one adds nothing or the total passes 10.
            if (trips == null || trips.Count == 0 || trips.Count <= 10)
            {
                int addedTripsCount;
                do
                {
                    addedTripsCount = 0;
                    var lastTrip = await GetLastTrip(_lastLoadedDate, cancellationToken).ConfigureAwait(false);
                    if (lastTrip != null)
                    {
                        var lastTripDate = lastTrip.GetAnySortDate();
                        // Moves the cursor to midnight three days before that trip. For example, a
                        // trip at day T 08:15 puts the cursor at T-3 00:00.
                        _lastLoadedDate = lastTripDate.AddDays(-3).Date;
                        if (lastTrip.RideType == RideTypeDTO.Private)
                        {
                            // A private trip widens the window end to 23:59:59 of its day, for
                            // example 08:15 becomes 23:59:59 the same day. Other trips end one
                            // second after their sort date, 08:15:01, so that trip itself is
                            // included.
                            lastTripDate = lastTripDate.Date.AddDays(1).AddSeconds(-1);
                        }
                        else
                        {
                            lastTripDate = lastTripDate.AddSeconds(1);
                        }
                        trips = await GetTrips(_lastLoadedDate, lastTripDate, cancellationToken).ConfigureAwait(false);
                        AddTripsToCollection(trips);
                        // Zero here ends the loop, as does a null lastTrip, because
                        // addedTripsCount stays 0.
                        addedTripsCount = trips?.Count ?? 0;
                        totalTripsCount += addedTripsCount;
                    }
                } while (addedTripsCount > 0 && totalTripsCount <= 10);
            }
        }

        /// <summary>
        /// Chooses the API call by the type of CurrentSearchItem. Any other type yields null, which
        /// stops the loop in LoadTrips.
        /// </summary>
        private async Task<RideDTO> GetLastTrip(DateTime lastLoadedDate, CancellationToken cancellationToken)
        {
            switch (CurrentSearchItem)
            {
                case EquipmentDTO equipment:
                    return await _apiManager.GetLastTripBeforeDate(equipment.Id, lastLoadedDate, cancellationToken: cancellationToken);
                case UserDTO user:
                    return await _apiManager.GetLastEmployeeTripBefore(user.Id, lastLoadedDate, cancellationToken: cancellationToken);
            }

            return null;
        }

        /// <summary>
        /// Uses the same type dispatch as GetLastTrip. An unknown or null search item returns null,
        /// which adds nothing.
        /// </summary>
        private async Task<List<RideDTO>> GetTrips(DateTime from, DateTime to, CancellationToken cancellationToken)
        {
            switch (CurrentSearchItem)
            {
                case EquipmentDTO equipment:
                    _loggingService.LogInformation("getting administrations GETTrips TripsVM: " + equipment.Id + " " + from.ToString() + " " + to.ToString());
                    return await _apiManager.GetAdministrationTrips(equipment.Id, from, to, false, cancellationToken);
                case UserDTO user:
                    return await _apiManager.GetEmployeeTrips(user.Id, from, to, false, cancellationToken);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Groups one batch by day and appends it on the main thread. Because this method is async
        /// void, LoadTrips continues before the batch is shown, and the semaphore keeps batches
        /// from being appended at the same moment. Exceptions from AddRange are swallowed.
        /// </summary>
        private async void AddTripsToCollection(List<RideDTO> rides)
        {
            if (rides?.Count > 0)
            {
                await _addTripsToCollectionSemaphore.WaitAsync();

                var rideGroups = CreateGroups(rides);
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    if (rideGroups != null)
                    {
                        try
                        {
                            Trips.AddRange(rideGroups, NotifyCollectionChangedAction.Add);
                        }
                        catch (Exception)
                        { }
                    }
                });

                _addTripsToCollectionSemaphore.Release();
            }
        }

        private int searchListRowHeight;
        public int SearchListRowHeight
        {
            get => searchListRowHeight;
            set
            {
                if (searchListRowHeight == value)
                {
                    return;
                }
                searchListRowHeight = value;
                RaisePropertyChanged(nameof(SearchListRowHeight));
            }
        }

        /// <summary>
        /// Sizes the search dropdown at 38 units per item, clamped to 38..330, plus 5. For example,
        /// 0 items give 43, 3 items give 119, and 20 items (760) are capped at 335.
        /// </summary>
        private void SetSearchListRowHeight()
        {
            var itemsCount = SearchItems.Count;
            var listHeight = Math.Max(38, Math.Min(330, itemsCount * 38));
            SearchListRowHeight =  listHeight + 5;
        }

        /// <summary>
        /// Sorts newest first and groups by calendar day of the sort date. GroupBy keeps the order
        /// of first occurrence, so groups and the rides inside them are both newest first. Returns
        /// null for an empty input.
        /// </summary>
        private IList<RideGroup> CreateGroups(IList<RideDTO> rides)
        {
            if (rides == null || rides.Count == 0)
                return null;

            var groups = new List<RideGroup>();
            foreach (var dayGroup in rides.OrderByDescending(x => x.GetAnySortDate()).GroupBy(x => x.GetAnySortDate().Date))
            {
                groups.Add(new RideGroup(new ObservableCollection<RideDTO>(dayGroup.ToList())));
            }

            return groups;
        }

        private Task _loadUsersTask;
        private CancellationTokenSource _loadUsersTaskCancellationTokenSource;
        /// <summary>
        /// The next user page to request. It is reset to 1 whenever the list is rebuilt.
        /// </summary>
        private int _currentUserPage;
        /// <summary>
        /// Loads one page of users in the background. If a load is pending, an extra-page request
        /// without a query is dropped, and any other request cancels it. Requests with a query wait
        /// 350 ms first, so each keystroke cancels the previous wait and only the last query is
        /// sent.
        /// </summary>
        private void ExecuteLoadUsers(bool loadExtra, string searchQuery = null, bool setIsSearchByUserSelected = false)
        {
            if (_loadUsersTask != null &&
                (_loadUsersTask.Status == TaskStatus.Running || _loadUsersTask.Status == TaskStatus.WaitingToRun || _loadUsersTask.Status == TaskStatus.WaitingForActivation))
            {
                if (loadExtra && string.IsNullOrEmpty(searchQuery))
                {
                    return;
                }
                else
                {
                    _loadUsersTaskCancellationTokenSource?.Cancel();
                }
            }
            // The new source cancels itself after 5 seconds. Cancelling it during the 350 ms delay
            // throws TaskCanceledException, which is caught and logged.
            var cancellationTokenSource = _loadUsersTaskCancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(5));
            // Captures the page for this request before incrementing, so overlapping extra loads
            // ask for different pages.
            var page = _currentUserPage++;
            SetBusy(true);
            _loadUsersTask = Task.Run(async () =>
            {
                try
                {
                    if (!string.IsNullOrEmpty(searchQuery))
                    {
                        await Task.Delay(TimeSpan.FromMilliseconds(350), cancellationTokenSource.Token);
                        if (cancellationTokenSource.Token.IsCancellationRequested)
                        {
                            return;
                        }
                        await LoadUsers(cancellationTokenSource.Token, searchQuery, page);
                    }
                    else
                    {
                        await LoadUsers(cancellationTokenSource.Token, string.Empty, page);
                    }
                }
                catch (TaskCanceledException)
                {
                    _loggingService.LogInformation("Get Users task was cancelled by user or process.");
                }
                catch (Exception ex)
                {
                    _loggingService.LogInformation($"LoadUsers Task generated exception: {ex}");
                    throw;
                }
            }, cancellationTokenSource.Token).ContinueWith(task =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    SetBusy(false);
                    // The SelectedSearchItem setter resets the value to null, so this check passes
                    // after almost every load. Re-selecting the session's user, or the first user,
                    // loads trips only when its id differs from CurrentSearchItem. A missing id
                    // gives null, which does nothing.
                    if (SelectedSearchItem is not UserDTO)
                    {
                        if (_sessionService.SelectedUserId != 0)
                        {
                            SelectedSearchItem = SearchItems.FirstOrDefault(x => x.Id == _sessionService.SelectedUserId);
                        }
                        else
                        {
                            SelectedSearchItem = SearchItems.FirstOrDefault();
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Requests one page of 20 users through a bulkhead policy with one slot and an unbounded
        /// queue. The policy is created per call, so it limits only this call.
        /// ExecuteAndCaptureAsync stores failures in the PolicyResult instead of throwing, so a
        /// failed page arrives with a null Result and is only logged.
        /// </summary>
        private async Task LoadUsers(CancellationToken token, string searchQuery, int page)
        {
            AsyncBulkheadPolicy policy = Policy.BulkheadAsync(1, int.MaxValue);
            var tasks = new List<Task<PolicyResult<List<UserDTO>>>>();
            tasks.Add(policy.ExecuteAndCaptureAsync(async () =>
            {
                return await _apiManager.GetUsersPaged(searchQuery,
                                             page, 
                                             pageSize:20,
                                             cancellationToken: token);
            }
            ));

            await foreach (var users in WhenEach(tasks, token))
            {
                if (users.Result != null)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        lock (_loadUsersLock)
                        {
                            SearchItems.AddRange(users.Result, NotifyCollectionChangedAction.Add);
                            SetSearchListRowHeight();
                        }
                    });
                }
                else 
                {
                    _loggingService.LogWarning("users is null!");
                }
            }
        }

        /// <summary>
        /// Guards every Clear and AddRange on SearchItems, for administrations as well as users,
        /// because those calls come from the main thread and from background tasks.
        /// </summary>
        private object _loadUsersLock = new();
        /// <summary>
        /// Walks the sequence produced by Interleaved, in which each element is a task that yields
        /// a task, awaiting both levels. It checks the token before and after each outer await.
        /// EnumeratorCancellation also links a token passed through WithCancellation.
        /// </summary>
        private async IAsyncEnumerable<TResult> WhenEach<TResult>(IEnumerable<Task<TResult>> tasks,
            [EnumeratorCancellation] CancellationToken token)
        {
            foreach (var task in tasks.Interleaved(token))
            {
                token.ThrowIfCancellationRequested();
                var next = await task;

                token.ThrowIfCancellationRequested();
                yield return await next;
            }
        }

        private IListItem currentSearchItem;
        /// <summary>
        /// The search item whose trips are shown. SelectedSearchItem is only the transient pick
        /// from the list.
        /// </summary>
        public IListItem CurrentSearchItem
        {
            get => currentSearchItem;
            set
            {
                if (Equals(currentSearchItem, value))
                {
                    return;
                }
                currentSearchItem = value;
                RaisePropertyChanged(nameof(CurrentSearchItem));
            }
        }

        private IListItem selectedSearchItem;

        /// <summary>
        /// The setter runs the change handler before raising PropertyChanged. The handler sets the
        /// property back to null, so the bound list loses its selection after each pick.
        /// </summary>
        public IListItem SelectedSearchItem
        {
            get => selectedSearchItem;
            set
            {
                if (Equals(selectedSearchItem, value))
                {
                    return;
                }
                selectedSearchItem = value;
                OnSelectedSearchItemChanged();

                RaisePropertyChanged(nameof(SelectedSearchItem));
            }
        }

        /// <summary>
        /// For a new id, makes the pick current, reloads trips (cancelling any running load) and
        /// stores the id in the session for the active mode. Picking the shown item again only
        /// clears the selection. CurrentSearchItem is set before the load starts because LoadTrips
        /// reads it on the background task.
        /// </summary>
        public void OnSelectedSearchItemChanged()
        {
            if (SelectedSearchItem != null)
            {
                try
                {
                    if (CurrentSearchItem?.Id != SelectedSearchItem.Id)
                    {
                        CurrentSearchItem = SelectedSearchItem;
                        ExecuteLoadTrips(false, true);

                        if (IsSearchByAdministrationSelected)
                        {
                            _sessionService.SelectedAdministrationId = SelectedSearchItem.Id;
                        }
                        else
                        {
                            _sessionService.SelectedUserId = SelectedSearchItem.Id;
                        }

                    }
                    SelectedSearchItem = null;
                }
                catch (Exception ex)
                {
                    _loggingService.LogInformation("Exception" + ex.InnerException?.ToString());
                }
            }
        }

        [RelayCommand]
        private void CancelSearch()
        {
            // Setting the query runs OnSearchQueryChanged, which rebuilds the full unfiltered
            // list.
            SearchQuery = string.Empty;
        }

        private bool isRefreshing;
        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                if (isRefreshing == value)
                {
                    return;
                }
                isRefreshing = value;
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        private ICommand _refeshCommand;

        public ICommand RefreshCommand =>
            _refeshCommand ?? (_refeshCommand = new Command(ExecuteRefreshCommand));

        /// <summary>
        /// Clears the trip selection and reloads from EndDate, replacing any load in progress.
        /// ExecuteLoadTrips only starts a task, so the catch here sees only failures while starting
        /// it.
        /// </summary>
        private void ExecuteRefreshCommand()
        {
            ClearSelectedTrips();
            try
            {
                ExecuteLoadTrips(false, true, true);
            }
            catch (Exception exc)
            {
                _loggingService.LogInformation($"Loading trips failed: {exc.InnerException}");
            }
        }

        private string searchQuery;
        /// <summary>
        /// An ordinal comparison means a change in case alone still counts as a new query.
        /// </summary>
        public string SearchQuery
        {
            get => searchQuery;
            set
            {
                if (string.Equals(searchQuery, value, StringComparison.Ordinal))
                {
                    return;
                }
                searchQuery = value;
                OnSearchQueryChanged();
                RaisePropertyChanged(nameof(SearchQuery));
            }
        }

        /// <summary>
        /// Clears the list and hides the menu. Administrations are then refiltered from the cache,
        /// without an API call. Users restart at page 1 with the query, which is debounced and
        /// cancels the previous request.
        /// </summary>
        public void OnSearchQueryChanged()
        {
            lock (_loadUsersLock)
            {
                SearchItems.Clear();
            }
            IsMenuVisible = false;
            if (IsSearchByAdministrationSelected)
            {
                Task.Run(async () =>
                {
                    await AddSearchItems(SearchQuery);
                }).SafeFireAndForget();
            }
            else
            {
                _currentUserPage = 1;
                ExecuteLoadUsers(false, SearchQuery);
            }
        }

        private DateTime endDate = DateTime.Now;
        /// <summary>
        /// Starts at the current time. Each change triggers a debounced trip reload.
        /// </summary>
        public DateTime EndDate
        {
            get => endDate;
            set
            {
                if (DateTime.Equals(endDate, value))
                {
                    return;
                }
                endDate = value;
                OnEndDateChanged();
                RaisePropertyChanged(nameof(EndDate));
            }
        }

        private CancellationTokenSource _loadTripsDateChangeCancellationTokenSource;
        /// <summary>
        /// Debounces date changes by 400 ms: each change cancels the previous wait, which throws
        /// and is swallowed. For example, two picks 200 ms apart cause one load, for the second
        /// date. The load that does start cancels any load already running.
        /// </summary>
        public void OnEndDateChanged()
        {
            _loadTripsDateChangeCancellationTokenSource?.Cancel();
            _loadTripsDateChangeCancellationTokenSource = new CancellationTokenSource();
            Task.Run(async () =>
            {
                try
                {
                    await Task.Delay(TimeSpan.FromMilliseconds(400), _loadTripsDateChangeCancellationTokenSource.Token);
                    if (_loadTripsDateChangeCancellationTokenSource.Token.IsCancellationRequested)
                    {
                        return;
                    }

                    ExecuteLoadTrips(false, true);
                }
                catch (Exception ex)
                { }
            },_loadTripsDateChangeCancellationTokenSource.Token).SafeFireAndForget();
        }

        private bool showOdometerInTripList;
        /// <summary>
        /// Each change is written to the user preferences, so the choice lasts across sessions.
        /// </summary>
        public bool ShowOdometerInTripList
        {
            get => showOdometerInTripList;
            set
            {
                if (showOdometerInTripList == value)
                {
                    return;
                }
                showOdometerInTripList = value;
                OnShowOdometerInRideList();
                RaisePropertyChanged(nameof(ShowMileageCommand));
                RaisePropertyChanged(nameof(ShowOdometerInTripList));
            }
        }

        public void OnShowOdometerInRideList()
        {
            _userPreferences.ShowOdometerInRideList = ShowOdometerInTripList;
        }

        private bool isSearchByAdministrationSelected;
        /// <summary>
        /// Read from preferences in InitializeAsync and OnAppearingAsync. A change resets the
        /// search list and the shown trips for the new mode.
        /// </summary>
        public bool IsSearchByAdministrationSelected
        {
            get => isSearchByAdministrationSelected;
            set
            {
                if (isSearchByAdministrationSelected == value)
                {
                    return;
                }
                isSearchByAdministrationSelected = value;
                RaisePropertyChanged(nameof(RemainingSearchItemsThresholdReachedCommand));
                RaisePropertyChanged(nameof(SearchByAdministrationCommand));

                OnIsSearchByAdministrationSelectedChanged();
                RaisePropertyChanged(nameof(IsSearchByAdministrationSelected));
            }
        }

        /// <summary>
        /// Resets everything that depends on the mode. Clearing a non-empty query also runs
        /// OnSearchQueryChanged, so two fills can start, but the empty-list check in AddSearchItems
        /// and the cancelling in ExecuteLoadUsers keep the list from being filled twice. A null
        /// CurrentSearchItem ensures the next pick always loads trips.
        /// </summary>
        public void OnIsSearchByAdministrationSelectedChanged()
        {
            SearchQuery = string.Empty;
            IsMenuVisible = false;
            Trips.Clear();
            CurrentSearchItem = null;
            _userPreferences.IsSearchByAdministrationSelected = IsSearchByAdministrationSelected;
            LoadSearchItems();
            DeselectTrips(delay: false);
        }

        private ObservableCollection<object> selectedTrips = [];

        /// <summary>
        /// Bound to the trip list's selection. The items are RideDTO instances, which DeselectTrips
        /// and SetSelectedTripType cast to.
        /// </summary>
        public ObservableCollection<object> SelectedTrips
        {
            get => selectedTrips;
            set
            {
                if (Equals(selectedTrips, value))
                {
                    return;
                }
                selectedTrips = value;
                RaisePropertyChanged(nameof(RefreshCommand));
                RaisePropertyChanged(nameof(PrivateTripCommand));
                RaisePropertyChanged(nameof(CommuteTripCommand));
                RaisePropertyChanged(nameof(BusinessTripCommand));
                RaisePropertyChanged(nameof(NewCorrectionTripCommand));
                RaisePropertyChanged(nameof(SelectedTrips));
            }
        }

        private bool isMenuVisible = false;
        public bool IsMenuVisible
        {
            get => isMenuVisible;
            set
            {
                if (isMenuVisible == value)
                {
                    return;
                }
                isMenuVisible = value;
                RaisePropertyChanged(nameof(ToggleMenuCommand));
                RaisePropertyChanged(nameof(IsMenuVisible));
            }
        }

        private ICommand _ShowMileageCommand;
        public ICommand ShowMileageCommand => _ShowMileageCommand ?? (_ShowMileageCommand = new Command(ExecuteShowMileageCommand));
        private void ExecuteShowMileageCommand()
        {
            ShowOdometerInTripList = !ShowOdometerInTripList;
        }

        [RelayCommand]
        private async Task ShowAnnualOverview()
        {
            if (IsSearchByAdministrationSelected)
            {
                await _dialogService.ShowSnackbar(AppResources.SelectDriverToOpenTotals);
            }
            else
            {
                await NavigateToPage<AnnualTotalsViewModel>(true);
                IsMenuVisible = false;
            }
        }

        private ICommand _toggleMenuCommand;
        public ICommand ToggleMenuCommand => _toggleMenuCommand ?? (_toggleMenuCommand = new Command(ExecuteToggleMenuCommand));
        private void ExecuteToggleMenuCommand()
        {
            IsMenuVisible = !IsMenuVisible;
        }

        private ICommand _remainingTripItemsThresholdReachedCommand;
        public ICommand RemainingTripItemsThresholdReachedCommand => _remainingTripItemsThresholdReachedCommand ?? (_remainingTripItemsThresholdReachedCommand = new Command(ExecuteRemainingTripItems));

        /// <summary>
        /// Runs when the trip list nears its end. It fetches the next older window, and it never
        /// cancels a running load, so it is dropped while one is pending.
        /// </summary>
        private void ExecuteRemainingTripItems()
        {
            ExecuteLoadTrips(true, false);
        }

        private ICommand _remainingSearchItemsThresholdReachedCommand;
        public ICommand RemainingSearchItemsThresholdReachedCommand => _remainingSearchItemsThresholdReachedCommand ?? (_remainingSearchItemsThresholdReachedCommand = new Command(ExecuteRemainingSearchItems));
        /// <summary>
        /// Only users are paged. The administration list is loaded in full.
        /// </summary>
        private void ExecuteRemainingSearchItems()
        {
            if (!IsSearchByAdministrationSelected)
            {
                ExecuteLoadUsers(true, SearchQuery, setIsSearchByUserSelected: false);
            }
        }

        private ICommand _privateTripCommand;
        public ICommand PrivateTripCommand => _privateTripCommand ?? (_privateTripCommand = new Command(ExecutePrivateTripCommand));

        /// <summary>
        /// Each trip type command retypes the selected trips and then clears the selection.
        /// </summary>
        private void ExecutePrivateTripCommand()
        {
            SetSelectedTripType(RideTypeDTO.Private);
            DeselectTrips(delay: true);
        }

        private ICommand _commuteTripCommand;
        public ICommand CommuteTripCommand => _commuteTripCommand ?? (_commuteTripCommand = new Command(ExecuteCommuteTripCommand));

        private void ExecuteCommuteTripCommand()
        {
            SetSelectedTripType(RideTypeDTO.FromToWork);
            DeselectTrips(delay: true);
        }

        private ICommand _businessTripCommand;
        public ICommand BusinessTripCommand => _businessTripCommand ?? (_businessTripCommand = new Command(ExecuteBusinessTripCommand));

        private void ExecuteBusinessTripCommand()
        {
            SetSelectedTripType(RideTypeDTO.Business);
            DeselectTrips(delay: true);
        }

        /// <summary>
        /// Sends one type change per selected trip, one after another, and updates the local
        /// RideType only after a success status. Correction trips, and private trips of another
        /// driver, are skipped. The ToList snapshot is taken before the first await, so the
        /// clearing queued by DeselectTrips does not change which trips are updated.
        /// </summary>
        private void SetSelectedTripType(RideTypeDTO rideType)
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                foreach (RideDTO trip in SelectedTrips.ToList())
                {
                    if (!trip.IsCorrection)
                    {
                        if (trip.RideType == RideTypeDTO.Private && _sessionService.CurrentUser.Id != trip.DriverId)
                        {
                            continue;
                        }
                        var response = await _apiManager.SetTripType(new SetTripTypeDto(trip.Id, rideType));
                        if (response?.IsSuccessStatusCode == true)
                        {
                            trip.RideType = rideType;
                        }
                    }
                }
            });
        }

        private ICommand _searchByAdministrationCommand;
        public ICommand SearchByAdministrationCommand => _searchByAdministrationCommand ?? (_searchByAdministrationCommand = new Command(ExecuteSearchByAdministrationCommand));
        private void ExecuteSearchByAdministrationCommand()
        {
            IsSearchByAdministrationSelected = !IsSearchByAdministrationSelected;
        }

        private ICommand _newCorrectionTripCommand;
        public ICommand NewCorrectionTripCommand => _newCorrectionTripCommand ?? (_newCorrectionTripCommand = new Command(ExecuteNewCorrectionTripCommand));

        /// <summary>
        /// Opens a new correction trip. It uses the shown administration in administration mode,
        /// otherwise the first cached administration (lowest Id), or 0 when none is cached.
        /// </summary>
        private void ExecuteNewCorrectionTripCommand()
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                long administrationId = CurrentSearchItem?.Id ?? 0;
                if (!IsSearchByAdministrationSelected || administrationId == 0)
                {
                    administrationId = _allAdministrations?.FirstOrDefault()?.Id ?? 0;
                }

                await NavigateToPage<CorrectionTripViewModel>(vm =>
                {
                    vm.AdministrationId = administrationId;
                });

                IsMenuVisible = false;
                SetBusy(false);
            });
           
            DeselectTrips(delay: true);
        }

        /// <summary>
        /// Resets the IsSelected flag on every selected RideDTO before emptying the list, so the
        /// items lose their selected state as well.
        /// </summary>
        private void DeselectTrips(bool delay = true)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                foreach (var trip in SelectedTrips.ToList())
                {
                    ((RideDTO)trip).IsSelected = false;
                }
                ClearSelectedTrips();
            });
        }

        private void ClearSelectedTrips()
        {
            SelectedTrips.Clear();
            IsAnyTripSelected = SelectedTrips.Any();
        }

        private bool isPrivateTripVisible;
        public bool IsPrivateTripVisible
        {
            get => isPrivateTripVisible;
            set
            {
                if (isPrivateTripVisible == value)
                {
                    return;
                }
                isPrivateTripVisible = value;
                RaisePropertyChanged(nameof(OpenTripCommand));
                RaisePropertyChanged(nameof(IsPrivateTripVisible));
            }
        }

        /// <summary>
        /// Starts as true until InitializeAsync or a selection change recomputes it from
        /// SelectedTrips.
        /// </summary>
        private bool isAnyTripSelected = true;

        public bool IsAnyTripSelected
        {
            get => isAnyTripSelected;
            set
            {
                if (isAnyTripSelected == value)
                {
                    return;
                }
                isAnyTripSelected = value;
                RaisePropertyChanged(nameof(IsAnyTripSelected));
            }
        }

        private long userId;
        public long UserId
        {
            get => userId;
            set
            {
                if (userId == value)
                {
                    return;
                }
                userId = value;
                RaisePropertyChanged(nameof(SetTripSelectedCommand));
                RaisePropertyChanged(nameof(OpenTripCommand));
                RaisePropertyChanged(nameof(UserId));
            }
        }

        private ICommand _setTripSelectedCommand;
        /// <summary>
        /// A trip can be selected when it is not private, or when the current user is its driver.
        /// </summary>
        public ICommand SetTripSelectedCommand => _setTripSelectedCommand ?? (_setTripSelectedCommand = new Command<RideDTO>(ExecuteSetTripSelectedCommand, ride => ride != null && (ride.RideType != RideTypeDTO.Private || UserId == ride.DriverId)));

        /// <summary>
        /// Correction trips cannot be selected. Otherwise it toggles IsSelected, adds the trip when
        /// it becomes selected and is not yet listed, and removes it when it becomes deselected.
        /// </summary>
        private void ExecuteSetTripSelectedCommand(RideDTO param)
        {
            if (param.IsCorrection)
            {
                return;
            }
            MainThread.BeginInvokeOnMainThread(() => 
            {
                param.IsSelected = !param.IsSelected;
                if (!SelectedTrips.Contains(param) && param.IsSelected)
                {
                    SelectedTrips.Add(param);
                }
                else if (!param.IsSelected)
                {
                    SelectedTrips.Remove(param);
                }

                IsAnyTripSelected = SelectedTrips.Any();
            });
        }

        private Command<RideDTO> _openTripCommand;
        public Command<RideDTO> OpenTripCommand => _openTripCommand ?? (_openTripCommand = new Command<RideDTO>(ExecuteOpenTripCommand));

        /// <summary>
        /// Another driver's private trip opens only with the private-trips view right. Correction
        /// trips go to the correction page with the shown item's id as administration. A trip with
        /// Id 0 shows an error dialog. Any other trip opens its detail page.
        /// </summary>
        private void ExecuteOpenTripCommand(RideDTO param)
        {
            if (param.RideType == RideTypeDTO.Private && UserId != param.DriverId && !IsPrivateTripVisible)
                return;

            SetBusy(true);

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    if (param.IsCorrection)
                    {
                        await NavigateToPage<CorrectionTripViewModel>(vm =>
                        {
                            vm.TripId = param.Id;
                            vm.AdministrationId = CurrentSearchItem.Id;
                        });
                    }
                    else if (param.Id != 0)
                    {
                        await NavigateToPage<TripDetailViewModel>(vm =>
                        {
                            vm.TripId = param.Id;
                            vm.AddedComment += (sender, comment) =>
                            {
                                // Comments added on the detail page are copied into the matching
                                // ride in the loaded groups, so the list shows them without a
                                // reload.
                                var ride = Trips.SelectMany(x => x).FirstOrDefault(y => y.Id == (sender as TripDetailViewModel).TripId);
                                ride.Remarks = comment;
                            };
                        });
                    }
                    else
                    {
                        await _dialogService.ShowOkDialog("Error", "This user has no rights to view this trip.");
                    }
                }
                catch (Exception ex)
                {
                    _loggingService.LogError(ex, "Could not navigate to tripdetail page.");
                }
                finally
                {
                    // Busy was set before the navigation was queued, and it is cleared here
                    // whether the navigation succeeded or failed.
                    SetBusy(false);
                }
            });
        }
    }
}
