/*
 * Drives the inspection history screen: it builds a vehicle list, loads inspections page by page
 * and fetches PDF reports. InitializeAsync merges vehicles cached in user preferences with those
 * from the API, then starts the first load. Changing the selected vehicle or the end date resets
 * the paging offset and starts a fresh load that cancels any load still pending. Reaching the
 * list's scroll threshold appends the next page unless a load is already running. Only one load
 * task is tracked at a time, and all collection changes are posted to the main thread. A logout
 * clears the lists and detaches the handler.
 */
using AsyncAwaitBestPractices.MVVM;
using EvdeVik.ApiService;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Models.VehicleInspection;
using EvdeVik.Resx;
using EvdeVik.Services;
using EvdeVik.Views.Dialogs;
using Microsoft.Extensions.Logging;
using System.Collections.Specialized;
using System.Windows.Input;

namespace EvdeVik.Views
{
    public class VehicleInspectionHistoryViewModel : BaseViewModel
    {
        private readonly IApiManager _apiManager;
        private readonly IUserPreferences _userPreferences;
        private readonly IDialogService _dialogService;
        private readonly ISessionService _sessionService;
        private readonly ILogger<VehicleInspectionHistoryViewModel> _loggingService;
        private const string HeavyVehicleType = "Heavy";
        /// <summary>
        /// Paging offset for the next request. It grows by Take after each request, so after two
        /// pages it is 80. It goes back to 0 when the vehicle or date filter changes.
        /// </summary>
        private int _skip;
        private const int Take = 40;
        private Administration _selectedAdministration;

        public VehicleInspectionHistoryViewModel(IApiManager apiManager, IUserPreferences userPreferences, IDialogService dialogService, ISessionService sessionService, ILogger<VehicleInspectionHistoryViewModel> loggingService)
        {
            _apiManager = apiManager;
            _userPreferences = userPreferences;
            _dialogService = dialogService;
            _sessionService = sessionService;
            // The handler removes itself on the first logout, so later logouts no longer reach
            // this instance.
            _sessionService.LoggingOut += _sessionService_LoggingOut;
            _loggingService = loggingService;
        }

        /// <summary>
        /// Empties both lists and sets IsInitialized to false, so a new session does not show the
        /// previous user's vehicles or inspections.
        /// </summary>
        private void _sessionService_LoggingOut(object sender, EventArgs e)
        {
            _sessionService.LoggingOut -= _sessionService_LoggingOut;
            AdministrationCollection.Clear();
            FinishedInspections.Clear();
            IsInitialized = false;
        }

        public override async Task InitializeAsync()
        {
            // The API call runs before the switch to the main thread, so only the collection
            // updates run on the UI thread.
            var administrationItems = await _apiManager.GetAdministrations();

            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                // The cache holds comma-separated "plate;type" entries, split into at most two
                // parts. For "AB12;Heavy" the plate is AB12 and the type is HeavyVehicle, and any
                // other type text maps to LightVehicle. No Id is set here, so Id keeps its
                // default, and an Id of 0 makes the load filter by license plate.
                AdministrationCollection.AddRange(
                _userPreferences.InspectionSelectedAdministrationsCache.Split(',', StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => new Administration { LicensePlate = x.Split(';', 2)[0], Type = x.Split(';', 2)[1] == HeavyVehicleType ? AdministrationType.HeavyVehicle : AdministrationType.LightVehicle }), NotifyCollectionChangedAction.Add);

                // The trailer cache is a plain comma-separated list of plates with no type part.
                // Every entry becomes a Trailer.
                AdministrationCollection.AddRange(
                    _userPreferences.InspectionSelectedTrailersCache.Split(',', StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => new Administration { LicensePlate = x, Type = AdministrationType.Trailer }), NotifyCollectionChangedAction.Add);

                // Only heavy, light and trailer items from the API are kept. They come after the
                // cached entries, so cached vehicles appear first.
                AdministrationCollection.AddRange(
                    administrationItems.Where(x => x.Type == AdministrationType.HeavyVehicle || x.Type == AdministrationType.Trailer || x.Type == AdministrationType.LightVehicle),
                    NotifyCollectionChangedAction.Add);
            });

            // Not awaited: the load runs in the background and is allowed to cancel a load already
            // pending.
            ExecuteLoadInspectionResults(false, true);
        }

        private ObservableRangeCollection<ExistingVehicleInspectionDto> _finishedInspections = new ObservableRangeCollection<ExistingVehicleInspectionDto>();
        public ObservableRangeCollection<ExistingVehicleInspectionDto> FinishedInspections
        {
            get => _finishedInspections;
            set
            {
                if (Equals(_finishedInspections, value)) return;
                _finishedInspections = value;
                RaisePropertyChanged();
            }
        }

        private ObservableRangeCollection<Administration> _administrationCollection = new ObservableRangeCollection<Administration>();
        public ObservableRangeCollection<Administration> AdministrationCollection
        {
            get => _administrationCollection;
            set
            {
                if (Equals(_administrationCollection, value)) return;
                _administrationCollection = value;
                // Also raises a change for ShowAdministrationSearchCommand, so bindings read the
                // command again when the list is replaced.
                RaisePropertyChanged(nameof(ShowAdministrationSearchCommand));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The order matters. The search list is refreshed first, and that only acts when the value
        /// is null. Then the text binding is notified, and then a reload starts for the new filter.
        /// </summary>
        public Administration SelectedAdministration
        {
            get => _selectedAdministration;
            set
            {
                if (Equals(_selectedAdministration, value)) return;
                _selectedAdministration = value;
                OnSelectedAdministrationStringChanged();
                RaisePropertyChanged(nameof(SelectedAdministrationString));
                OnSelectedAdministrationChanged();
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Clears the visible list and resets the offset, so inspections of the previous vehicle
        /// are never mixed with the new ones.
        /// </summary>
        public void OnSelectedAdministrationChanged()
        {
            _skip = 0;
            FinishedInspections.Clear();
            ExecuteLoadInspectionResults(false, true);
        }

        /// <summary>
        /// Starts at the moment of construction. The load uses only the date part.
        /// </summary>
        private DateTime _toDate = DateTime.Now;
        public DateTime ToDate
        {
            get => _toDate;
            set
            {
                if (DateTime.Equals(_toDate, value)) return;
                _toDate = value;
                OnToDateChanged();
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The list is not cleared here, because a load with loadExtra false replaces the whole
        /// collection.
        /// </summary>
        public void OnToDateChanged()
        {
            _skip = 0;
            ExecuteLoadInspectionResults(false, true);
        }

        private ICommand _downloadReportCommand;
        public ICommand DownloadReportCommand => _downloadReportCommand ?? (_downloadReportCommand = new AsyncCommand<long>(ExecuteDownloadReportCommand));
        private bool _downloadingReport;
        /// <summary>
        /// The _downloadingReport flag makes a second tap during a download do nothing.
        /// </summary>
        private async Task ExecuteDownloadReportCommand(long id)
        {
            MainThread.BeginInvokeOnMainThread(() => IsBusy = true);

            try
            {
                if (!_downloadingReport)
                {
                    _downloadingReport = true;

                    var report = await _apiManager.GetInspectionReport(id);
                    if (report != null)
                    {
                        var directoryPath = FileSystem.AppDataDirectory;
                        // The file name joins a resource string, the inspection id and the plate,
                        // with "0" used when the plate is null. The same inspection therefore
                        // always maps to the same file.
                        var filePath = Path.Combine(directoryPath, $"{AppResources.VehicleInspection}_{id}_{FinishedInspections.FirstOrDefault(x => x.Id == id).TruckRegistrationNumber ?? "0"}.pdf");

                        // cache the pdf in device data
                        if (report.ReportData == null) return;
                        // An existing file is reused as is, so a report already stored on the
                        // device is opened without writing it again.
                        if (!File.Exists(filePath))
                        {
                            File.WriteAllBytes(filePath, report.ReportData);
                        }

                        // On Android the file is handed to an external app through the launcher.
                        // On iOS an in-app PDF page is opened. Other platforms do nothing.
                        if (DeviceInfo.Current.Platform == DevicePlatform.Android)
                        {
                            await Launcher.OpenAsync(new OpenFileRequest { File = new ReadOnlyFile(filePath) });
                        }
                        else if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
                            await NavigateToPage<WebPdfViewModel>(false, vm => vm.PdfFilePath = filePath);
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                // Clearing the flag and IsBusy on the main thread happens after success, failure
                // or an early return.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    _downloadingReport = false;
                    IsBusy = false;
                });
            }
        }

        private ICommand _remainingInspectionResultsThresholdReachedCommand;
        /// <summary>
        /// Runs when the list nears its end. It asks for the next page with loadExtra true and no
        /// cancelling, so it is skipped while a load is pending.
        /// </summary>
        public ICommand RemainingInspectionResultsThresholdReachedCommand => _remainingInspectionResultsThresholdReachedCommand ?? (_remainingInspectionResultsThresholdReachedCommand = new Command(ExecuteRemainingInspectionResultsThresholdReached));

        private void ExecuteRemainingInspectionResultsThresholdReached()
        {
            ExecuteLoadInspectionResults(true);
        }
        private Task _loadInspectionResultsTask;
        private CancellationTokenSource _loadInspectionResultsCancellationTokenSource;

        /// <summary>
        /// A previous task counts as pending while it is Running, WaitingToRun or
        /// WaitingForActivation. With cancelRunningTask the pending task's source is cancelled and
        /// a new load starts. Without it the call returns and no second page request overlaps. Each
        /// new source also cancels itself after six seconds.
        /// </summary>
        private void ExecuteLoadInspectionResults(bool loadExtra, bool cancelRunningTask = false)
        {
            if (_loadInspectionResultsTask is not null)
            {
                if (_loadInspectionResultsTask.Status is TaskStatus.Running or TaskStatus.WaitingToRun or TaskStatus.WaitingForActivation)
                {
                    if (cancelRunningTask)
                    {
                        _loadInspectionResultsCancellationTokenSource.Cancel();
                    }
                    else
                    {
                        return;
                    }
                }
            }

            var loadCancellationTokenSource = _loadInspectionResultsCancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(6));
            IsBusy = true;

            _loadInspectionResultsTask = Task.Run(async () =>
            {
                // The task takes ownership of the source assigned just before it and disposes it
                // when it ends.
                using var cancellationTokenSource = loadCancellationTokenSource;
                try
                {
                    // With no selection both values are null and all inspections load. An Id of 0
                    // marks an entry built from the cache, which is queried by plate. Any other Id
                    // is queried by Id.
                    var administrationId = SelectedAdministration is {Id: 0} ? null : SelectedAdministration?.Id;
                    var licensePlate = SelectedAdministration is {Id: 0} ? SelectedAdministration.LicensePlate : null;
                    // Example: a ToDate of the 5th at 14:30 becomes midnight on the 6th, so every
                    // inspection on the 5th is included.
                    var historyResults =
                        await _apiManager.GetLastVehicleInspectionResults(to: ToDate.Date.AddDays(1/*take includes same date so we will add 1 day to include end date*/), skip: _skip, take: Take,
                            administrationId, licensePlate);
                    // A load cancelled meanwhile (a newer filter, or its six seconds) applies nothing.
                    cancellationTokenSource.Token.ThrowIfCancellationRequested();
                    // The offset advances even when the result is null.
                    _skip += Take;

                    if (historyResults is not null)
                    {
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            // Paging appends to the current list. A fresh load swaps in a new
                            // collection, which raises PropertyChanged for FinishedInspections.
                            if (loadExtra)
                                FinishedInspections.AddRange(historyResults, NotifyCollectionChangedAction.Add);
                            else
                                FinishedInspections = [..historyResults];
                        });
                    }
                }
                catch (OperationCanceledException e)
                {
                    // Cancellation is expected when filters change quickly, so it is logged as
                    // information and not rethrown.
                    _loggingService.LogInformation(e, "Get InspectionResults task was cancelled by user or process.");
                }
                catch (Exception e)
                {
                    _loggingService.LogError(e, "LoadInspectionResults Task generated exception.");
                    // The rethrow leaves the task Faulted. A faulted task is not pending, so the
                    // next call starts a new load.
                    throw;
                }
                finally
                {
                    // Runs after success, cancellation or failure, so the busy indicator ends with
                    // the task, unless a newer load has replaced it.
                    if (_loadInspectionResultsCancellationTokenSource == cancellationTokenSource)
                        IsBusy = false;
                }
            });
        }


        private ICommand _cancelCommand;
        public ICommand CancelCommand => _cancelCommand ?? (_cancelCommand = new AsyncCommand(ExecuteCancelCommand));
        private async Task ExecuteCancelCommand()
        {
            try
            {
                // Pops this page non-modally with animation. Navigation errors are swallowed.
                await CoreMethods.PopPageModel(false, true);
            }
            catch (Exception)
            {
                // ignored
            }
        }


        private ICommand _showHintCommand;
        public ICommand ShowHintCommand => _showHintCommand ?? (_showHintCommand = new AsyncCommand(ExecuteShowHintCommand));
        private async Task ExecuteShowHintCommand()
        {
            await _dialogService.ShowOkDialog(AppResources.VehicleInspection, AppResources.InspectionHistoryHint);
        }

        private ICommand _clearSelectedAdministrationCommand;
        public ICommand ClearSelectedAdministrationCommand => _clearSelectedAdministrationCommand ?? (_clearSelectedAdministrationCommand = new Command(ExecuteClearSelectedAdministrationCommand));
        /// <summary>
        /// Setting null refreshes the search list with the current text and reloads inspections for
        /// all vehicles from offset 0.
        /// </summary>
        private void ExecuteClearSelectedAdministrationCommand()
        {
            SelectedAdministration = null;
        }

        private ICommand _showAdministrationSearchCommand;
        public ICommand ShowAdministrationSearchCommand => _showAdministrationSearchCommand ?? (_showAdministrationSearchCommand = new Command<object>(ExecuteShowAdministrationSearchCommand));

        private bool _isAdministrationSelectionDialogOpen;
        /// <summary>
        /// The argument is not read. The search list is rebuilt from heavy and light vehicles only,
        /// so trailers can't be picked. The open flag stops a second popup while one is showing.
        /// </summary>
        private void ExecuteShowAdministrationSearchCommand(object isSearchOnAdministration)
        {
            AdministrationSearchItems.Clear();
            AdministrationSearchItems.AddRange(AdministrationCollection.Where(x => x.Type == AdministrationType.HeavyVehicle || x.Type == AdministrationType.LightVehicle), NotifyCollectionChangedAction.Add);

            if (!_isAdministrationSelectionDialogOpen)
            {
                _isAdministrationSelectionDialogOpen = true;
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // The popup receives a snapshot of the search items. The chosen item is mapped
                    // back to an Administration by Id, taking the first match.
                    var result = await _dialogService.ShowPopupAsync<SelectionListDialogViewModel>(vm =>
                    {
                        vm.SetListItems(AdministrationSearchItems.ToList<IListItem>());
                        vm.Title = AppResources.SelectAdministration;
                    });
                    if (result is IListItem administrationListItem)
                    {
                        SelectedAdministration =
                            AdministrationSearchItems.FirstOrDefault(x => x.Id == administrationListItem.Id);
                    }

                    // Reset after the popup closes, whether or not an item was chosen.
                    _isAdministrationSelectionDialogOpen = false;
                });
            }
        }

        private string _selectedAdministrationString = string.Empty;

        public string SelectedAdministrationString
        {
            get => _selectedAdministrationString;
            set
            {
                if (string.Equals(_selectedAdministrationString, value, StringComparison.Ordinal)) return;
                _selectedAdministrationString = value;
                OnSelectedAdministrationStringChanged();
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Filtering only happens while nothing is selected. It is a case-insensitive substring
        /// match on Title, limited to heavy and light vehicles, so "ab" matches "AB-12".
        /// </summary>
        public void OnSelectedAdministrationStringChanged()
        {
            if (SelectedAdministration == null)
            {
                AdministrationSearchItems.ReplaceRange(AdministrationCollection.Where(x => x.Title.Contains(SelectedAdministrationString, StringComparison.OrdinalIgnoreCase) && (x.Type == AdministrationType.HeavyVehicle || x.Type == AdministrationType.LightVehicle)));
            }
        }

        private ObservableRangeCollection<Administration> _administrationSearchItems = new ObservableRangeCollection<Administration>();

        public ObservableRangeCollection<Administration> AdministrationSearchItems
        {
            get => _administrationSearchItems;
            set
            {
                if (Equals(_administrationSearchItems, value)) return;
                _administrationSearchItems = value;
                // Also notifies ShowAdministrationSearchCommand, as AdministrationCollection does,
                // when the list object is replaced.
                RaisePropertyChanged(nameof(ShowAdministrationSearchCommand));
                RaisePropertyChanged();
            }
        }
    }
}
