/*
 * Backs a list screen of equipment and assets. It loads equipment into a private master list, then
 * builds the bound lists from that master list through a status filter (all, active, inactive or
 * assets), a group filter, a sort order and a delayed text search. Loading runs on a background
 * task with a 6-second timeout. A second background pass then fills in location, mileage and
 * last-update text per item and sorts again. Every view change ends in
 * SortAdministrationCollection, which filters under a lock on a worker thread and replaces the
 * bound collections on the main thread. Choosing an item checks rights, navigates to the detail
 * view model and clears the selection.
 */
using CommunityToolkit.Mvvm.Input;
using System.Collections.Specialized;
using System.Windows.Input;

using AsyncAwaitBestPractices;

using EvdeVik.Models;
using System.ComponentModel;
using Microsoft.Maui.Storage;
using EvdeVik.ApiService.Dto;
using EvdeVik.ApiService;
using EvdeVik.Services;
using EvdeVik.Helpers.Extensions;
using SkiaSharp;
using Platform = Microsoft.Maui.ApplicationModel.Platform;
using Microsoft.Extensions.Logging;
using EvdeVik.Resx;

namespace EvdeVik.Views;
public partial class AdministrationsViewModel : BaseViewModel
{
    #region Fields
    readonly IApiManager _apiManager;
    readonly IDialogService _dialogService;
    readonly IUserPreferences _userPreferences;
    readonly IAuthorizationService _authorizationManager;
    readonly ISessionService _sessionService;
    readonly ILogger<AdministrationsViewModel> _loggingService;
    /// <summary>
    /// Backing field for IsImperialSystem; the constructor sets it once from the current user's
    /// measurement system.
    /// </summary>
    bool _IsImperialSystem;
    public bool IsImperialSystem
    {
        get => _IsImperialSystem;
        set
        {
            if (_IsImperialSystem != value)
            {
                _IsImperialSystem = value;
                RaisePropertyChanged(nameof(IsImperialSystem));
            }
        }
    }
    private readonly SemaphoreSlim _semaphoreUpdateAdministrations = new(1, 1);
    /// <summary>
    /// Starts as LastUpdated, so the first sort uses the engine-running and latency order.
    /// </summary>
    AdministrationSortingType? _selectedSortingType = AdministrationSortingType.LastUpdated;
    /// <summary>
    /// "Show all" is the starting filter; each show command sets one of the four IsShow flags and
    /// clears the other three.
    /// </summary>
    bool _isShowAllSelected = true;
    /// <summary>
    /// Master equipment list as returned by the API. Filtering, grouping and search read from it
    /// and write their results into AdministrationsList. LoadLocationInfo also writes mileage,
    /// location and last-update values onto its items.
    /// </summary>
    List<EquipmentDTO> AdministrationCollection = new List<EquipmentDTO>();
    /// <summary>
    /// Every asset fetched in InitializeAsync; the source for asset groups, the asset filter and
    /// asset search.
    /// </summary>
    ObservableRangeCollection<AssetDTO> _assetCollection = new();
    ObservableRangeCollection<AssetDTO> _assetsList = new();
    ObservableRangeCollection<EquipmentDTO> _administrationsList = new();
    ObservableRangeCollection<GroupDTO> _groupCollection = new();
    ObservableRangeCollection<IListItem> _searchItems = new ObservableRangeCollection<IListItem>();

    EquipmentDTO _selectedAdministration;
    AssetDTO _selectedAsset;

    bool _isRefreshing;
    ICommand _showAllCommand;
    ICommand _showActiveCommand;
    ICommand _showInactiveCommand;
    ICommand _showAssetsCommand;
    ICommand _refeshCommand;
    ICommand _openAdministrationCommand;
    ICommand _openAssetCommand;

    /// <summary>
    /// Last load started, kept so a new load can cancel one that has not finished.
    /// </summary>
    Task _loadAdministrationsTask;
    /// <summary>
    /// Serializes SortAdministrationCollection runs so two passes never build and replace the lists
    /// at the same time.
    /// </summary>
    readonly object _sortLock = new();
    /// <summary>
    /// Token source of the current load, replaced on each load; it also cancels itself after 6
    /// seconds.
    /// </summary>
    CancellationTokenSource _loadAdministrationsTaskCancellationTokenSource;

    IListItem _selectedSearchItem;
    IListItem _currentSearchItem;

    string _searchQuery;
    /// <summary>
    /// Token source for the search delay; each query change cancels and replaces it, so only the
    /// latest query gets searched.
    /// </summary>
    CancellationTokenSource tokenSource;
    #endregion

    public AdministrationsViewModel(IApiManager apiManager, IDialogService dialogService, IUserPreferences userPreferences, IAuthorizationService authorizationManager, ISessionService session, ILogger<AdministrationsViewModel> loggingService)
    {
        _apiManager = apiManager;
        _dialogService = dialogService;
        _userPreferences = userPreferences;
        _authorizationManager = authorizationManager;
        _sessionService = session;
        // The handler unsubscribes itself, so each instance reacts to at most one logout.
        _sessionService.LoggingOut += _sessionService_LoggingOut;
        // A missing current user yields false, so the view falls back to non-imperial units.
        IsImperialSystem = _sessionService.CurrentUser?.MeasurementSystem == SystemOfMeasurement.Imperial;
        _loggingService = loggingService;
    }

    void _sessionService_LoggingOut(object sender, EventArgs e)
    {
        // Unsubscribing first keeps the session service from holding this view model after logout;
        // resetting IsInitialized lets the base view model set it up again for the next user.
        _sessionService.LoggingOut -= _sessionService_LoggingOut;
        IsInitialized = false;
    }

    public override async Task InitializeAsync()
    {
        // Not awaited: the load runs on its own background task, so the asset request below
        // proceeds alongside it.
        ExecuteLoadAdministrations();
        var assets = await _apiManager.GetBaseAdministrations(0, false, 0, AdministrationTypeDTO.Asset);
        // Assets are added only into an empty collection, so initializing again does not duplicate
        // them. Cast throws InvalidCastException if any returned item is not an AssetDTO.
        if (AssetCollection.Count == 0 && assets != null)
        {
            AssetCollection.AddRange(assets.Cast<AssetDTO>(), NotifyCollectionChangedAction.Add);
        }
    }

    #region Properties
    public bool IsRefreshing
    {
        get => _isRefreshing;
        set
        {
            if (_isRefreshing != value)
            {
                _isRefreshing = value;
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }
    }

    public AdministrationSortingType? SelectedSortingType
    {
        get => _selectedSortingType;
        set
        {
            // Nullable.Equals treats two nulls as equal and null against a value as different, so
            // only a real change continues.
            if (Nullable.Equals(_selectedSortingType, value)) return;
            _selectedSortingType = value;
            // Raising these names makes bindings re-read the command properties, which still
            // return the same lazily created instances.
            RaisePropertyChanged(nameof(ShowAllCommand));
            RaisePropertyChanged(nameof(ShowActiveCommand));
            RaisePropertyChanged(nameof(ShowInactiveCommand));
            RaisePropertyChanged(nameof(ShowAssetsCommand));
            RaisePropertyChanged(nameof(SelectGroupCommand));
            // The re-sort is started before SelectedSortingType itself is announced.
            OnSelectedSortingTypeChanged();
            RaisePropertyChanged(nameof(SelectedSortingType));
        }
    }

    public void OnSelectedSortingTypeChanged()
    {
        // Runs off the caller's thread. If the sort type is set to null, nothing is re-sorted and
        // the lists keep their current order.
        Task.Run(() =>
        {
            if (SelectedSortingType.HasValue)
            {
                SortAdministrationCollection();
            }
        }).SafeFireAndForget();
    }

    public EquipmentDTO SelectedAdministration
    {
        get => _selectedAdministration;
        set
        {
            if (Equals(_selectedAdministration, value)) return;
            _selectedAdministration = value;
            OnSelectedAdministrationChanged();
            RaisePropertyChanged(nameof(SelectedAdministration));
        }
    }

    public void OnSelectedAdministrationChanged()
    {
        // Selection works as a one-shot trigger. Opening starts, then the reset to null is queued
        // on the main thread so tapping the same item again counts as a change. The reset
        // re-enters the setter with null, which this check ignores.
        if (SelectedAdministration != null)
        {
            OpenAdministration(SelectedAdministration.Id);
            MainThread.BeginInvokeOnMainThread(() =>
            {
                SelectedAdministration = null;
            });
        }
    }

    public AssetDTO SelectedAsset
    {
        get => _selectedAsset;
        set
        {
            if (Equals(_selectedAsset, value)) return;
            _selectedAsset = value;
            OnSelectedAssetChanged();
            RaisePropertyChanged(nameof(SelectedAsset));
        }
    }

    public void OnSelectedAssetChanged()
    {
        if (SelectedAsset != null)
        {
            // isAsset makes OpenAdministration convert SelectedAsset to an EquipmentDTO while it
            // is still set, before the queued reset clears it.
            OpenAdministration(SelectedAsset.Id, true);
            MainThread.BeginInvokeOnMainThread(() =>
            {
                SelectedAsset = null;
            });
        }
    }

    public bool IsShowAllSelected
    {
        get => _isShowAllSelected;
        set
        {
            if (_isShowAllSelected != value)
            {
                _isShowAllSelected = value;
                RaisePropertyChanged(nameof(IsShowAllSelected));
            }
        }
    }

    bool _isShowActiveSelected;
    public bool IsShowActiveSelected
    {
        get => _isShowActiveSelected;
        set
        {
            if (_isShowActiveSelected != value)
            {
                _isShowActiveSelected = value;
                RaisePropertyChanged(nameof(ShowAllCommand));
                RaisePropertyChanged(nameof(ShowActiveCommand));
                RaisePropertyChanged(nameof(ShowInactiveCommand));
                RaisePropertyChanged(nameof(ShowAssetsCommand));
                RaisePropertyChanged(nameof(SelectGroupCommand));
                RaisePropertyChanged(nameof(IsShowActiveSelected));
            }
        }
    }

    bool _isShowInactiveSelected;
    public bool IsShowInactiveSelected
    {
        get => _isShowInactiveSelected;
        set
        {
            if (_isShowInactiveSelected != value)
            {
                _isShowInactiveSelected = value;
                RaisePropertyChanged(nameof(ShowAllCommand));
                RaisePropertyChanged(nameof(ShowActiveCommand));
                RaisePropertyChanged(nameof(ShowInactiveCommand));
                RaisePropertyChanged(nameof(ShowAssetsCommand));
                RaisePropertyChanged(nameof(SelectGroupCommand));
                RaisePropertyChanged(nameof(IsShowInactiveSelected));
            }
        }
    }

    bool _isShowAssetsSelected;
    public bool IsShowAssetsSelected
    {
        get => _isShowAssetsSelected;
        set
        {
            if (_isShowAssetsSelected != value)
            {
                _isShowAssetsSelected = value;
                RaisePropertyChanged(nameof(ShowAllCommand));
                RaisePropertyChanged(nameof(ShowActiveCommand));
                RaisePropertyChanged(nameof(ShowInactiveCommand));
                RaisePropertyChanged(nameof(ShowAssetsCommand));
                RaisePropertyChanged(nameof(SelectGroupCommand));
                RaisePropertyChanged(nameof(IsShowAssetsSelected));
            }
        }
    }

    /// <summary>
    /// Created on first read and reused afterwards; the other commands follow the same pattern.
    /// </summary>
    public ICommand ShowAllCommand => _showAllCommand ?? (_showAllCommand = new Command(ExecuteShowAllCommand));

    void ExecuteShowAllCommand()
    {
        // Each filter command sets one flag, rebuilds groups from assets or equipment to match the
        // new mode, and re-sorts.
        IsShowAllSelected = true;
        IsShowActiveSelected = IsShowInactiveSelected = IsShowAssetsSelected = false;
        InitializeGroups();
        SortAdministrationCollection();
    }

    public ICommand ShowActiveCommand => _showActiveCommand ?? (_showActiveCommand = new Command(ExecuteShowActiveCommand));

    void ExecuteShowActiveCommand()
    {
        IsShowActiveSelected = true;
        IsShowAllSelected = IsShowInactiveSelected = IsShowAssetsSelected = false;
        InitializeGroups();
        SortAdministrationCollection();
    }
    public ICommand ShowInactiveCommand => _showInactiveCommand ?? (_showInactiveCommand = new Command(ExecuteShowInactiveCommand));

    void ExecuteShowInactiveCommand()
    {
        IsShowInactiveSelected = true;
        IsShowAllSelected = IsShowActiveSelected = IsShowAssetsSelected = false;
        InitializeGroups();
        SortAdministrationCollection();
    }
    public ICommand ShowAssetsCommand => _showAssetsCommand ?? (_showAssetsCommand = new Command(ExecuteShowAssetsCommand));

    void ExecuteShowAssetsCommand()
    {
        IsShowAssetsSelected = true;
        IsShowAllSelected = IsShowInactiveSelected = IsShowActiveSelected = false;
        InitializeGroups();
        SortAdministrationCollection();
    }
    public ICommand RefreshCommand => _refeshCommand ?? (_refeshCommand = new Command(ExecuteRefreshCommand));

    void ExecuteRefreshCommand()
    {
        // Selection is cleared first, then a load runs with isRefreshing true so the refresh
        // indicator follows the busy state. The catch only sees exceptions thrown while starting
        // the task; errors inside the background load are logged in ExecuteLoadAdministrations.
        SelectedAdministration = null;
        try
        {
            ExecuteLoadAdministrations(true);
        }
        catch (Exception ex)
        {
            _loggingService.LogError(ex, "Error: Loading trips failed.");
        }
    }

    /// <summary>
    /// The command parameter is the tapped item; assigning it to SelectedAdministration triggers
    /// the navigation.
    /// </summary>
    public ICommand OpenAdministrationCommand => _openAdministrationCommand ?? (_openAdministrationCommand = new Command<EquipmentDTO>(ExecuteOpenAdministrationCommand));

    void ExecuteOpenAdministrationCommand(EquipmentDTO administration)
    {
        SelectedAdministration = administration;
    }

    public ICommand OpenAssetCommand => _openAssetCommand ?? (_openAssetCommand = new Command<AssetDTO>(ExecuteOpenAssetCommand));

    void ExecuteOpenAssetCommand(AssetDTO asset)
    {
        SelectedAsset = asset;
    }

    public ObservableRangeCollection<AssetDTO> AssetCollection
    {
        get => _assetCollection;
        set
        {
            if (Equals(_assetCollection, value)) return;
            _assetCollection = value;
            RaisePropertyChanged(nameof(ShowAllCommand));
            RaisePropertyChanged(nameof(ShowActiveCommand));
            RaisePropertyChanged(nameof(ShowInactiveCommand));
            RaisePropertyChanged(nameof(ShowAssetsCommand));
            RaisePropertyChanged(nameof(SelectGroupCommand));
            RaisePropertyChanged(nameof(AssetCollection));
        }
    }

    /// <summary>
    /// Asset results shown in asset mode, replaced as a whole by sorting or search.
    /// </summary>
    public ObservableRangeCollection<AssetDTO> AssetsList
    {
        get => _assetsList;
        set
        {
            if (Equals(_assetsList, value)) return;
            _assetsList = value;
            RaisePropertyChanged(nameof(ShowAllCommand));
            RaisePropertyChanged(nameof(ShowActiveCommand));
            RaisePropertyChanged(nameof(ShowInactiveCommand));
            RaisePropertyChanged(nameof(ShowAssetsCommand));
            RaisePropertyChanged(nameof(SelectGroupCommand));
            RaisePropertyChanged(nameof(AssetsList));
        }
    }

    /// <summary>
    /// Bound equipment results after filter, group, sort or search, always replaced as a whole with
    /// ReplaceRange.
    /// </summary>
    public ObservableRangeCollection<EquipmentDTO> AdministrationsList
    {
        get => _administrationsList;
        set
        {
            if (Equals(_administrationsList, value)) return;
            _administrationsList = value;
            RaisePropertyChanged(nameof(AdministrationsList));
        }
    }

    /// <summary>
    /// Groups offered in the group dialog; the IsSelected flags on these objects drive the group
    /// filter in SortAdministrationCollection.
    /// </summary>
    public ObservableRangeCollection<GroupDTO> GroupCollection
    {
        get => _groupCollection;
        set
        {
            if (Equals(_groupCollection, value)) return;
            _groupCollection = value;
            RaisePropertyChanged(nameof(ShowAllCommand));
            RaisePropertyChanged(nameof(ShowActiveCommand));
            RaisePropertyChanged(nameof(ShowInactiveCommand));
            RaisePropertyChanged(nameof(ShowAssetsCommand));
            RaisePropertyChanged(nameof(SelectGroupCommand));
            RaisePropertyChanged(nameof(GroupCollection));
        }
    }

    #endregion

    #region Method
    /// <summary>
    /// Allows one load at a time: if the previous task is still pending, its token is cancelled
    /// before a new source with a 6-second timeout is made. Busy is set before the task starts and
    /// cleared in finally. A TaskCanceledException is logged and swallowed. Any other exception is
    /// logged and rethrown, which leaves _loadAdministrationsTask faulted.
    /// </summary>
    void ExecuteLoadAdministrations(bool isRefreshing = false)
    {
        if (_loadAdministrationsTask != null
            && (_loadAdministrationsTask.Status == TaskStatus.Running
                || _loadAdministrationsTask.Status == TaskStatus.WaitingToRun
                || _loadAdministrationsTask.Status == TaskStatus.WaitingForActivation))
        {
            _loadAdministrationsTaskCancellationTokenSource.Cancel();
        }

        _loadAdministrationsTaskCancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(6));

        SetBusyFromMainThread(true, isRefreshing);

        _loadAdministrationsTask = Task.Run(async () =>
        {
            // The using disposes this load's token source once the load ends.
            using (_loadAdministrationsTaskCancellationTokenSource)
            {
                try
                {
                    await LoadAdministrations(_loadAdministrationsTaskCancellationTokenSource.Token);
                }
                catch (TaskCanceledException)
                {
                    _loggingService.LogInformation("LoadAdministrations task was cancelled by user or process.");
                }
                catch (Exception ex)
                {
                    _loggingService.LogInformation($"LoadAdministrations Task generated exception: {ex}");
                    throw;
                }
                finally
                {
                    SetBusyFromMainThread(false, isRefreshing);
                }
            }
        });
    }

    /// <summary>
    /// Fetches equipment, stops if cancelled, then replaces the master list on the main thread. It
    /// sorts, rebuilds the groups and announces the change there. A null or empty result leaves
    /// every list as it was. Location details come afterwards from a separate pass.
    /// </summary>
    async Task LoadAdministrations(CancellationToken cancellationToken)
    {
        // For each entry of the last-trip map, keyed by equipment Id, finds the matching item and
        // fills in mileage, location text and last-update text and time. It then sorts again so
        // the views pick up the new values. SingleOrDefault throws if the master list holds two
        // items with the same Id.
        async Task LoadLocationInfo()
        {
            var lastTrips = await _apiManager.GetLastTripOfAdministrations();
            // Time of the last fallback lookup. Starting at MinValue makes the gap from now huge,
            // so the first lookup never waits.
            DateTime tempDate = DateTime.MinValue;
            if (lastTrips != null)
            {
                foreach (var trip in lastTrips)
                {
                    var administration = AdministrationCollection.SingleOrDefault(x => x.Id == trip.Key);
                    // && binds tighter than ||, so an item is updated when it has an address and a
                    // To time within the past 100 days, or when its From time is within the past
                    // 100 days.
                    if (administration is not null && ((trip.Value?.To?.Address ?? trip.Value?.From?.Address) is not null && trip.Value?.To?.DateTime > DateTime.Now.AddDays(-100) || trip.Value?.From?.DateTime > DateTime.Now.AddDays(-100)))
                    {
                        var location = trip.Value?.To?.Address ?? trip.Value?.From?.Address;
                        // An address whose text is "?" counts as unknown and becomes empty, which
                        // sends the item to the fallback lookup below.
                        var stringLocation = location?.ToString() == "?" ? "" : location?.ToString() ?? "";
                        var tripdate = trip.Value?.From?.DateTime ?? trip.Value.To.DateTime;
                        // Mileage takes the To odometer, then the From odometer, else 0.
                        administration.Mileage = trip.Value?.To?.Odometer ?? trip.Value?.From?.Odometer ?? 0;
                        // The date prefers the To time over the From time. It is the cut-off for
                        // the fallback lookup and the source of the last-update text.
                        DateTime? date = trip.Value?.To?.DateTime ?? trip.Value?.From?.DateTime;

                        if (string.IsNullOrEmpty(stringLocation))
                        {
                            if (DateTime.Now - tempDate < TimeSpan.FromMilliseconds(5))
                            {
                                //This is so we don't spam our backend with coordinates-locationinfo requests.
                                await Task.Delay(38);
                            }
                            // Asks for the last trip before that date, or before now if no date,
                            // using the load's cancellation token.
                            var lastTrip = await _apiManager.GetLastTripBeforeDate(administration.Id, date ?? DateTime.Now, null, cancellationToken);
                            tempDate = DateTime.Now;
                            var address = lastTrip?.To?.Address ?? lastTrip?.From?.Address;
                            administration.LocationString = address?.ToString() == "?" ? "" : address?.ToString() ?? "";
                        }
                        else
                        {
                            administration.LocationString = stringLocation is null ? null : stringLocation.ToString();
                        }
                        // The text is the Today or Yesterday resource, or the short date, followed
                        // by the short time. For example, a trip ending yesterday at 14:05 reads
                        // "Yesterday 14:05", with the time in the current culture's format.
                        if (date is not null)
                        {
                            if (date.Value.Date == DateTime.Now.Date)
                            {
                                administration.LastUpdateString = AppResources.Today;
                            }
                            else if (date.Value.Date == DateTime.Now.Date.AddDays(-1))
                            {
                                administration.LastUpdateString = AppResources.Yesterday;
                            }
                            else
                            {
                                administration.LastUpdateString = date.Value.Date.ToShortDateString();
                            }
                            administration.LastUpdateString += " " + date.Value.ToShortTimeString();
                            administration.LastTripDateTime = date.Value;
                        }
                    }
                }
            }
            // Called from a background thread; the sort moves its list updates to the main thread
            // itself.
            SortAdministrationCollection();
        }

        var administrations = (await _apiManager.GetEquipments())?.ToList();
        cancellationToken.ThrowIfCancellationRequested();
        // ?.Count > 0 is false for a null list, so a failed fetch keeps the existing data.
        if (administrations?.Count > 0)
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                AdministrationCollection.Clear();
                // false orders before true. Example: A is running with latency 30, B is stopped
                // with latency 10, C is running with latency 900. C's first key is true, so it
                // goes last. A goes before B because running items come first, giving A, B, C.
                // LastUpdated sorting uses the same order.
                AdministrationCollection.AddRange(administrations.OrderBy(x => x.EngineRunning && x.Latency > 600).ThenByDescending(x => x.EngineRunning).ThenBy(x => x.Latency));
                SortAdministrationCollection();
                InitializeGroups();
                RaisePropertyChanged(nameof(AdministrationCollection));
            });
            // Started outside the load's try block, so busy is cleared before the location details
            // arrive.
            Task.Run(LoadLocationInfo).SafeFireAndForget();
        }
    }

    void InitializeGroups()
    {
        // Builds one group per group name, taking the group object of the first item with that
        // name and dropping Id 0. For example, items in "North" (Id 3), "North" (Id 3) and a group
        // with Id 0 yield only North. Two groups sharing a name but not an Id collapse to the
        // first one.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            List<GroupDTO> groups = new List<GroupDTO>();
            if (IsShowAssetsSelected)
            {
                foreach (var group in AssetCollection.GroupBy(x => x.Group.Name).Select(y => y.First().Group))
                {
                    if (group.Id != 0)
                    {
                        groups.Add(group);
                    }
                }
            }
            else
            {
                foreach (var group in AdministrationCollection.GroupBy(x => x.Group.Name).Select(y => y.First().Group))
                {
                    if (group.Id != 0)
                    {
                        groups.Add(group);
                    }
                }
            }
            GroupCollection.ReplaceRange(groups);
            // Re-evaluates whether the group dialog command can run now that the groups changed.
            OpenGroupSelectionCommand.ChangeCanExecute();
        });
    }

    /// <summary>
    /// Applies the mode filter first, then the group filter, then the sort order, and publishes on
    /// the main thread. Active means running with latency at most 600, inactive is the rest, so a
    /// running item at 600 is active and at 601 is inactive. In asset mode only the group filter
    /// applies to assets, which are not sorted.
    /// </summary>
    internal void SortAdministrationCollection()
    {
        Task.Run(() =>
        {
            // One sort at a time: the last one reads the latest filter and sorting (and the list is not replaced twice at once).
            lock (_sortLock)
            {
                // Only assets is copied into a list here. The equipment query stays lazy and is
                // enumerated when ReplaceRange runs on the main thread, after the lock is
                // released.
                IEnumerable<EquipmentDTO> sortedAdministrations = AdministrationCollection;
                IEnumerable<AssetDTO> assets = null;

                if (IsShowAssetsSelected)
                {
                    assets = AssetCollection.ToList();
                }
                else if (IsShowActiveSelected)
                {
                    sortedAdministrations = sortedAdministrations.Where(x => x.EngineRunning && x.Latency <= 600);
                }
                else if (IsShowInactiveSelected)
                {
                    sortedAdministrations = sortedAdministrations.Where(x => !x.EngineRunning || x.Latency > 600);
                }

                // With no group selected, no group filter applies; with several selected, an item
                // matches if its group Id equals any of them.
                if (GroupCollection.Any(x => x.IsSelected))
                {
                    if (IsShowAssetsSelected)
                    {
                        assets = assets.Where(x => GroupCollection.Any(y => y.IsSelected && y.Id == x.Group.Id)).ToList();
                    }
                    else
                    {
                        sortedAdministrations = sortedAdministrations.Where(x => GroupCollection.Any(y => y.IsSelected && y.Id == x.Group.Id));
                    }
                }

                // Any other value, including null, keeps the order the filters left, which is the
                // master list order.
                switch (SelectedSortingType)
                {
                    case AdministrationSortingType.LastUpdated:
                        sortedAdministrations = sortedAdministrations.OrderBy(x => x.EngineRunning && x.Latency > 600).ThenByDescending(x => x.EngineRunning).ThenBy(x => x.Latency);
                        break;

                    case AdministrationSortingType.LicensePlate:
                        // Sorts by the item's ToString text with the default string comparer.
                        sortedAdministrations = sortedAdministrations.OrderBy(x => x.ToString());
                        break;

                    case AdministrationSortingType.Speed:
                        // Highest speed first.
                        sortedAdministrations = sortedAdministrations.OrderByDescending(x => x.Speed);
                        break;
                }

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (assets is not null)
                    {
                        AssetsList.ReplaceRange(assets);
                    }
                    AdministrationsList.ReplaceRange(sortedAdministrations);
                });
            }
        }).SafeFireAndForget();
    }

    /// <summary>
    /// IsRefreshing is touched only when isRefreshing is true, so ordinary loads never show the
    /// refresh indicator.
    /// </summary>
    void SetBusyFromMainThread(bool value, bool isRefreshing = false)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            IsBusy = value;
            if (isRefreshing)
            {
                IsRefreshing = value;
            }
        });
    }

    void OpenAdministration(long administrationId, bool isAsset = false)
    {
        // Captures the item on the caller's thread, before the queued reset clears the selection.
        var equipment = isAsset ? SelectedAsset.ToEquipmentDTO() : SelectedAdministration;
        Task.Run(async () =>
        {
            // Id 0 or a busy view (loading or another open) ends the attempt silently, which also
            // blocks double taps.
            if (administrationId == 0 || IsBusy)
            {
                return;
            }

            SetBusyFromMainThread(true);

            // Checks the view right for this item. On denial, busy is cleared before the dialog so
            // the list stays usable.
            var authorized = await _authorizationManager.AuthorizeAction(AuthorizationActionRight.Administration_View, administrationId);
            if (!authorized)
            {
                SetBusyFromMainThread(false);
                await _dialogService.ShowOkDialog("Error", "This user has no rights to view this administration.");
                return;
            }

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                // Busy is cleared before navigating, then the detail view model receives the Id,
                // the asset flag and the captured item.
                SetBusyFromMainThread(false);
                await NavigateToPage<AdministrationDetailViewModel>(true, vm =>
                {
                    vm.EquipmentId = administrationId;
                    vm.IsAsset = isAsset;
                    vm.CurrentEquipment = equipment;
                });
            });
        });
    }

    /// <summary>
    /// Case-insensitive substring match on Title, Description or the vehicle number text. For
    /// example, query "ab" matches the title "Cab 12". Title, Description and EquipmentHeader must
    /// be non-null.
    /// </summary>
    internal static Func<TItem, bool> SearchAdministrations<TItem>(string query) where TItem : EquipmentDTO
                  => item => item.Title.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0
                  || item.Description.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0
                  || item.EquipmentHeader.VehicleNumber.ToString().IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0;

    /// <summary>
    /// Assets match on Description only, ignoring case.
    /// </summary>
    internal static Func<T, bool> SearchAssets<T>(string query) where T : AssetDTO
                 => item => item.Description.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0;
    #endregion

    #region Search-DataGrid
    public ObservableRangeCollection<IListItem> SearchItems
    {
        get => _searchItems;
        set
        {

            if (Equals(_searchItems, value)) return;
            _searchItems = value;
            RaisePropertyChanged(nameof(SearchItems));
        }
    }

    public IListItem CurrentSearchItem
    {
        get => _currentSearchItem;
        set
        {
            if (Equals(_currentSearchItem, value)) return;
            _currentSearchItem = value;
            RaisePropertyChanged(nameof(CurrentSearchItem));
        }
    }
    public IListItem SelectedSearchItem
    {
        get { return _selectedSearchItem; }
        set
        {
            if (Equals(_selectedSearchItem, value)) return;
            _selectedSearchItem = value;
            OnSelectedSearchItemChanged();
            RaisePropertyChanged(nameof(SelectedSearchItem));
        }
    }

    public void OnSelectedSearchItemChanged()
    {
        // Copies the pick into CurrentSearchItem, then resets the selection so choosing the same
        // row again counts as a change; the reset re-enters the setter with null and does nothing.
        if (SelectedSearchItem != null)
        {
            try
            {
                CurrentSearchItem = SelectedSearchItem;
                SelectedSearchItem = null;
            }
            catch (Exception ex)
            {
                _loggingService.LogInformation(ex, "Exception while setting selected searchitem.");
            }

        }

    }

    public string SearchQuery
    {
        get => _searchQuery;
        set
        {
            // string.Equals is ordinal, so a change only in letter case still triggers a search.
            if (string.Equals(_searchQuery, value)) return;
            _searchQuery = value;
            OnSearchQueryChanged();
            RaisePropertyChanged(nameof(SearchQuery));
        }
    }

    /// <summary>
    /// Does nothing while the master equipment list is empty, even in asset mode. Each change
    /// cancels the pending search, and an empty query restores the filtered and sorted view at
    /// once. Otherwise the search runs after 550 ms on the whole collection, without status or
    /// group filters. For example, "a" then "ab" 200 ms later: the first delay is cancelled, and
    /// only "ab" is searched, at about 750 ms.
    /// </summary>
    public void OnSearchQueryChanged()
    {
        if (AdministrationCollection.Count != 0)
        {
            if (tokenSource != null)
            {
                tokenSource.Cancel();
                tokenSource.Dispose();
            }
            tokenSource = new CancellationTokenSource();

            if (string.IsNullOrEmpty(SearchQuery))
            {
                SortAdministrationCollection();
                return;
            }

            Task.Delay(550, tokenSource.Token).ContinueWith(task =>
            {
                if (IsShowAssetsSelected)
                {
                    var assets = AssetCollection.Where(SearchAssets<AssetDTO>(SearchQuery)).ToList();
                    MainThread.BeginInvokeOnMainThread(() => AssetsList.ReplaceRange(assets));
                }
                else
                {
                    var administrations = AdministrationCollection.Where(SearchAdministrations<EquipmentDTO>(SearchQuery)).ToList();
                    MainThread.BeginInvokeOnMainThread(() => AdministrationsList.ReplaceRange(administrations));
                }
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
        }
    }

    bool _isMenuVisible;
    public bool IsMenuVisible
    {
        get => _isMenuVisible;
        set
        {
            if (_isMenuVisible != value)
            {
                _isMenuVisible = value;
                // Raised so bindings re-read ToggleMenuCommand along with the new visibility.
                RaisePropertyChanged(nameof(ToggleMenuCommand));
                RaisePropertyChanged(nameof(IsMenuVisible));
            }
        }
    }

    ICommand _toggleMenuCommand;

    public ICommand ToggleMenuCommand => _toggleMenuCommand ?? (_toggleMenuCommand = new Command(ExecuteToggleMenuCommand));

    void ExecuteToggleMenuCommand()
    {
        IsMenuVisible = !IsMenuVisible;
    }

    ICommand _openSortingCommand;
    public ICommand OpenSortingCommand => _openSortingCommand ?? (_openSortingCommand = new Command(ExecuteOpenSortingCommand));

    /// <summary>
    /// Closes both the group dialog and the menu on the main thread.
    /// </summary>
    void ExecuteOpenSortingCommand()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            IsGroupDialogVisible = false;
            IsMenuVisible = false;
        });
    }

    Command _openGroupSelectionCommand;
    public Command OpenGroupSelectionCommand => _openGroupSelectionCommand ?? (_openGroupSelectionCommand = new Command(ExecuteGroupSelectionCommand));

    /// <summary>
    /// Shows the group dialog and hides the menu; the parameter is not used.
    /// </summary>
    void ExecuteGroupSelectionCommand(object obj)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            IsGroupDialogVisible = true;
            IsMenuVisible = false;
        });
    }

    bool _isGroupDialogVisible;
    public bool IsGroupDialogVisible
    {
        get => _isGroupDialogVisible;
        set
        {
            if (_isGroupDialogVisible != value)
            {
                _isGroupDialogVisible = value;
                RaisePropertyChanged(nameof(IsGroupDialogVisible));
            }
        }
    }

    Command _selectGroupCommand;
    public Command SelectGroupCommand => _selectGroupCommand ?? (_selectGroupCommand = new Command<GroupDTO>(ExecuteSelectGroupCommand));

    /// <summary>
    /// Flips the group's selection and re-filters. For example, selecting North shows only North
    /// items, adding South shows both, and clearing both removes the group filter.
    /// </summary>
    void ExecuteSelectGroupCommand(GroupDTO group)
    {
        group.IsSelected = !group.IsSelected;
        SortAdministrationCollection();
    }

    /// <summary>
    /// RelayCommand generates a command for this method. Setting an empty query runs
    /// OnSearchQueryChanged, which restores the list when the master list is not empty.
    /// </summary>
    [RelayCommand]
    private void CancelSearch()
    {
        SearchQuery = string.Empty;
    }
    #endregion
}
