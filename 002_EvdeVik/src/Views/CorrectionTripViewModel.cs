/*
 * Lets the user correct a vehicle's odometer reading and send it as a correction trip.
 * InitializeAsync loads the trip named by TripId, if there is one, and the administration list.
 * GetEquipmentDetails then picks the matching administration, fetches its last trip when needed,
 * and seeds the date, time and both mileage fields from the trip's end odometer. Edits to mileage,
 * date, time and comment are written back into CorrectionTrip, and a clone taken at load time is
 * the baseline that Cancel compares against. SaveCommand only sends readings strictly within 10%
 * of the loaded one, and logging out clears all loaded state.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using AsyncAwaitBestPractices.MVVM;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Services;
using Administration = EvdeVik.Models.Administration;

namespace EvdeVik.Views;

public partial class CorrectionTripViewModel : BaseViewModel
{
    private readonly IUserPreferences _userPreferences;
    private readonly IApiManager _apiManager;
    private readonly IAuthorizationService _authorizationManager;
    private readonly ISessionService _sessionService;
    private readonly IDialogService _dialogService;
    private readonly INavigationService _navigationService;

    private long _administrationId;
    private long _tripId;
    /// <summary>
    /// Copy of CorrectionTrip taken when it is loaded. Cancel compares Reason and Remarks against
    /// it, and CanSaveCommand requires it to be non-null.
    /// </summary>
    private RideDTO _correctionTripClone;
    private RideDTO _trip;
    /// <summary>
    /// Each source cancels itself after 4000 ms. The previous one is cancelled when a new request
    /// starts, and Cancel cancels both.
    /// </summary>
    private CancellationTokenSource? _getLastTripCancellationTokenSource;
    private CancellationTokenSource? _getAdministrationsCancellationTokenSource;

    public CorrectionTripViewModel(IUserPreferences userPreferences, IApiManager apiManager,
        IAuthorizationService authorizationManager, ISessionService session, IDialogService dialogService,
        INavigationService navigationService)
    {
        _userPreferences = userPreferences;
        _apiManager = apiManager;
        _authorizationManager = authorizationManager;
        _sessionService = session;
        _dialogService = dialogService;
        // The handler detaches itself, so it resets this instance at most once.
        _sessionService.LoggingOut += _sessionService_LoggingOut;
        // Read only here. The mileage getters and setters convert through this flag for the rest
        // of the view model's life.
        IsImperialSystem = _sessionService.CurrentUser.MeasurementSystem == SystemOfMeasurement.Imperial;
        _navigationService = navigationService;
    }

    private void _sessionService_LoggingOut(object sender, EventArgs e)
    {
        _sessionService.LoggingOut -= _sessionService_LoggingOut;
        // Clears everything InitializeAsync and GetEquipmentDetails load, so no data of the
        // previous user stays bound.
        TripId = 0;
        _trip = null;
        Administrations.Clear();
        SelectedAdministration = null;
        IsInitialized = false;
    }

    public long AdministrationId
    {
        get => _administrationId;
        set
        {
            if (_administrationId == value)
            {
                return;
            }

            _administrationId = value;
            RaisePropertyChanged();
        }
    }

    public long TripId
    {
        get => _tripId;
        set
        {
            if (_tripId == value)
            {
                return;
            }

            _tripId = value;
            RaisePropertyChanged();
        }
    }

    public bool IsImperialSystem
    {
        get => _isImperialSystem;
        private set
        {
            if (_isImperialSystem == value)
            {
                return;
            }

            _isImperialSystem = value;
            // The CurrentEndMileage and CorrectionMileage getters depend on this flag, so their
            // bindings must refresh when it changes.
            RaisePropertyChanged(nameof(CurrentEndMileage));
            RaisePropertyChanged(nameof(SaveCommand));
            RaisePropertyChanged(nameof(CorrectionMileage));
            RaisePropertyChanged(nameof(IsImperialSystem));
        }
    }

    public override async Task InitializeAsync()
    {
        // _trip is cleared first, so a TripId of 0 yields no trip and the lookup below falls back
        // to _administrationId.
        _trip = null;
        if (TripId != 0)
        {
            _trip = await _apiManager.GetTrip(TripId, true);
        }

        // A load still in flight is cancelled, and the new source cancels itself after 4000 ms.
        _getAdministrationsCancellationTokenSource?.Cancel();
        _getAdministrationsCancellationTokenSource = new CancellationTokenSource(4000);

        var adm = await _apiManager.GetAdministrations(0, false, TimeSpan.FromHours(1),
            _getAdministrationsCancellationTokenSource.Token);

        Administrations = new ObservableCollection<Administration>(adm);

        // With a trip, its EquipmentId picks the administration; without one, the AdministrationId
        // backing field does.
        await GetEquipmentDetails(_trip?.EquipmentId ?? _administrationId, _trip);
    }

    private async Task GetEquipmentDetails(long administrationId, RideDTO? ride)
    {
        // Resolves a registration in two steps. It first takes the RegistrationOrCallSign of the
        // administration whose Id is the ride's EquipmentId, or administrationId when there is no
        // ride. If none is found, it uses the RegistrationNumber returned by
        // GetEquipment(administrationId).
        var equipment = Administrations.FirstOrDefault(x => x.Id == (ride?.EquipmentId ?? administrationId))?.RegistrationOrCallSign ??
                           (await _apiManager.GetEquipment(administrationId)).RegistrationNumber;

        // Null when no administration has that RegistrationNumber; then no last trip is fetched
        // and only the given ride is used.
        var selected = Administrations.FirstOrDefault(x => x.RegistrationNumber == equipment);

        // The flag stops the SelectedAdministration setter from calling back into
        // GetEquipmentDetails through OnSelectedAdministrationChanged, which would start the
        // lookup again.
        _blockRequestEquimentDetails = true;
        SelectedAdministration = selected;
        _blockRequestEquimentDetails = false;

        IsBusy = true;

        if (selected != null)
        {
            // The given ride is kept only if it belongs to the selected vehicle. Otherwise that
            // vehicle's last trip is fetched; for example, ride is null after the user picks
            // another vehicle.
            if (ride == null || ride.EquipmentId != selected.EquipmentId)
            {
                // The earlier request's token is cancelled and its source disposed before the new
                // request starts.
                if (_getLastTripCancellationTokenSource != null)
                {
                    _getLastTripCancellationTokenSource.Cancel();
                    _getLastTripCancellationTokenSource.Dispose();
                    _getLastTripCancellationTokenSource = null;
                }

                _getLastTripCancellationTokenSource = new CancellationTokenSource(4000);
                ride = await _apiManager.GetLastTrip(selected.Id,
                    _getLastTripCancellationTokenSource.Token);
            }
        }

        IsBusy = false;

        CorrectionTrip = ride;

        if (CorrectionTrip != null)
        {
            // Date and time come from the trip's end, then its start, then the current moment.
            CorrectionDate =
                CorrectionTrip.To.DateTime?.Date ?? CorrectionTrip.From.DateTime?.Date ?? DateTime.Now.Date;

            CorrectionTime = CorrectionTrip.To.DateTime?.TimeOfDay ??
                             CorrectionTrip.From.DateTime?.TimeOfDay ?? DateTime.Now.TimeOfDay;

            // All three are set to the end odometer, so CanSaveCommand stays false until a
            // different end mileage is entered. The fields are written directly, which is why the
            // notifications are raised by hand.
            _currentEndMileage = CorrectionTrip.CorrectionMileage = _correctionMileage = CorrectionTrip.To.Odometer;
            RaisePropertyChanged(nameof(CurrentEndMileage));
            RaisePropertyChanged(nameof(CorrectionMileage));
        }

        // Unedited baseline. It is null when no trip was found, which keeps SaveCommand disabled.
        _correctionTripClone = (RideDTO)CorrectionTrip?.Clone();
        SaveCommand.RaiseCanExecuteChanged();

        IsBusy = false;
    }

    private bool _blockRequestEquimentDetails;

    private Administration? _selectedAdministration;

    public Administration? SelectedAdministration
    {
        get => _selectedAdministration;
        set
        {
            if (Equals(_selectedAdministration, value))
            {
                return;
            }

            _selectedAdministration = value;
            RaisePropertyChanged(nameof(SaveCommand));
            // Runs before this property's own change notification. OnSelectedAdministrationChanged
            // is async void, so the reload continues after the setter has returned.
            OnSelectedAdministrationChanged();
            RaisePropertyChanged();
        }
    }

    public async void OnSelectedAdministrationChanged()
    {
        // Skipped while GetEquipmentDetails itself sets the selection. A user's choice reloads
        // with no ride, so that vehicle's last trip is fetched.
        if (SelectedAdministration != null && _blockRequestEquimentDetails == false)
        {
            await GetEquipmentDetails(SelectedAdministration.Id, null);
        }
    }

    private ObservableCollection<Administration> _administrations;

    public ObservableCollection<Administration> Administrations
    {
        get => _administrations;
        set
        {
            if (Equals(_administrations, value))
            {
                return;
            }

            _administrations = value;
            RaisePropertyChanged();
        }
    }

    private RideDTO? _correctionTrip;
    private decimal _currentEndMileage;
    private decimal _correctionMileage;
    private DateTime _correctionDate;
    private TimeSpan _correctionTime;
    private string _correctionComment;
    private AsyncCommand _saveCommand;
    private ICommand _cancelCommand;
    private bool _isImperialSystem;

    public RideDTO? CorrectionTrip
    {
        get => _correctionTrip;
        private set
        {
            if (Equals(_correctionTrip, value))
            {
                return;
            }

            _correctionTrip = value;
            RaisePropertyChanged(nameof(SaveCommand));
            RaisePropertyChanged();
        }
    }

    public decimal CurrentEndMileage
    {
        get
        {
            if (IsImperialSystem)
            {
                // The field keeps the unconverted value. Imperial users see it through
                // ConvertKmToMiles, and their input is stored through ConvertMilesToKm.
                return _currentEndMileage.ConvertKmToMiles();
            }
            return _currentEndMileage;
        }
        set
        {
            if (decimal.Equals(_currentEndMileage, value))
            {
                return;
            }
            if (IsImperialSystem)
            {
                _currentEndMileage = value.ConvertMilesToKm();
                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(CurrentEndMileage));
            }else
            {
                _currentEndMileage = value;
                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(CurrentEndMileage));
            }
        }
    }

    public decimal CorrectionMileage
    {
        get
        {
            if(IsImperialSystem)
            {                
                return _correctionMileage.ConvertKmToMiles();
            }
            return _correctionMileage;
        }
        set
        {
            // Input is converted before the comparison, so equality is checked in the stored unit.
            var mileage = IsImperialSystem ? value.ConvertMilesToKm() : value;
            if (decimal.Equals(_correctionMileage, mileage))
            {
                return;
            }

            _correctionMileage = mileage;
            // Written through to the trip. That is the value ExecuteSaveCommand sends as Mileage
            // and uses as the lower bound of its 10% check.
            CorrectionTrip?.CorrectionMileage = mileage;
            SaveCommand.RaiseCanExecuteChanged();
            RaisePropertyChanged();
        }
    }

    public DateTime CorrectionDate
    {
        get => _correctionDate;
        set
        {
            if (DateTime.Equals(_correctionDate, value))
            {
                return;
            }

            _correctionDate = value;
            OnCorrectionDateChanged();
            RaisePropertyChanged();
        }
    }

    public TimeSpan CorrectionTime
    {
        get => _correctionTime;
        set
        {
            if (TimeSpan.Equals(_correctionTime, value))
            {
                return;
            }

            _correctionTime = value;
            OnCorrectionTimeChanged();
            RaisePropertyChanged();
        }
    }


    public string CorrectionComment
    {
        get => _correctionComment;
        set
        {
            if (string.Equals(_correctionComment, value, StringComparison.Ordinal))
            {
                return;
            }

            _correctionComment = value;
            OnCorrectionCommentChanged();
            RaisePropertyChanged();
        }
    }

    public void OnCorrectionCommentChanged()
    {
        // The comment goes into Remarks, which ExecuteSaveCommand sends and Cancel compares with
        // the clone.
        CorrectionTrip?.Remarks = CorrectionComment;
    }

    private void OnCorrectionDateChanged()
    {
        if (CorrectionTrip?.To != null)
        {
            // Keeps the trip's time of day (from To, else From, else CorrectionTime) and swaps in
            // the new date. For example, an end at 14:30 moved to another day stays at 14:30.
            var time = (CorrectionTrip.To.DateTime ?? CorrectionTrip.From?.DateTime)?.TimeOfDay ?? CorrectionTime;
            CorrectionTrip.To.DateTime = CorrectionDate.Date + time;
        }
    }

    private void OnCorrectionTimeChanged()
    {
        if (CorrectionTrip?.To != null)
        {
            // The date part comes from CorrectionDate and the time from the new CorrectionTime.
            CorrectionTrip.To.DateTime = CorrectionDate.Date + CorrectionTime;
        }
    }

    public AsyncCommand SaveCommand => _saveCommand ??= new AsyncCommand(
        ExecuteSaveCommand,
        CanSaveCommand);

    /// <summary>
    /// Enabled only when all of these hold: a non-zero end mileage is entered, a trip and its clone
    /// are loaded, the entered value differs from the trip's CorrectionMileage, and a vehicle is
    /// selected.
    /// </summary>
    private bool CanSaveCommand(object arg)
    {
        return _currentEndMileage != decimal.Zero &&
            CorrectionTrip is not null &&
            _currentEndMileage != CorrectionTrip.CorrectionMileage &&
            _correctionTripClone is not null &&
            (SelectedAdministration is not null)
            ;
    }

    public async Task ExecuteSaveCommand()
    {
        // Accepts only a reading strictly between 90% of CorrectionTrip.CorrectionMileage and 110%
        // of _correctionMileage, which the CorrectionMileage setter keeps equal. With 1000 loaded,
        // 950 and 1099 pass, while 900 and 1100 show MileageCorrectionTooBig.
        if (
            new decimal(.9) * CorrectionTrip.CorrectionMileage < _currentEndMileage &&
            _currentEndMileage < new decimal(1.1) * _correctionMileage
            )
        
        {
            // Timestamp falls back to CorrectionDate plus CorrectionTime when the trip has no end
            // time. Mileage is the trip's CorrectionMileage cast to double.
            var response = await _apiManager
                .CreateCorrectionTrip(new CorrectionTripDTO
                    {
                        Timestamp = CorrectionTrip.To.DateTime ?? CorrectionDate.Date + CorrectionTime,
                        Mileage = (double)CorrectionTrip.CorrectionMileage,
                        Remarks = CorrectionTrip.Remarks,
                        EquipmentId = CorrectionTrip.EquipmentId,
                        TripId = CorrectionTrip.Id
                    });

            // Only a failed response whose body contains "CAN" gets a dialog. Every accepted
            // reading goes on to the navigation below.
            if (response is { IsSuccessStatusCode: false } && (await response.Content.ReadAsStringAsync()).Contains("CAN"))
            {
                await _dialogService.ShowOkDialog(AppResources.Error, AppResources.MileageRegisteredViaCan);
            }

            // The current trip becomes the baseline before the page is left.
            _correctionTripClone = CorrectionTrip;

            // MainTabs is popped to its root, then this page model is popped.
            var nav = _navigationService.GetNavigationContainer(NavigationContainer.MainTabs);
            await nav.PopToRoot();
            await CoreMethods.PopPageModel(true, true, true);
        }
        else
        {
            await _dialogService.ShowOkDialog(AppResources.MileageCorrection, AppResources.MileageCorrectionTooBig);
        }
    }

    public ICommand CancelCommand => _cancelCommand ??= new AsyncCommand(ExecuteCancelCommand);

    private async Task ExecuteCancelCommand()
    {
        // With no trip loaded there are no edits to lose, so it closes without asking.
        var isOk = true;
        if (CorrectionTrip != null)
        {
            // Counts as unsaved if the entered end mileage differs from the trip's
            // CorrectionMileage, or if Reason or Remarks differ from the load-time clone.
            if (_currentEndMileage != CorrectionTrip.CorrectionMileage ||
                 _correctionTripClone.Reason != CorrectionTrip.Reason ||
                 _correctionTripClone.Remarks != CorrectionTrip.Remarks)
            {
                isOk = await _dialogService.ShowOkCancelDialog(AppResources.DiscardChanges, AppResources.DiscardChangesMessage);
            }
        }

        if (isOk)
        {
            // Cancels the pending trip and administration requests before the page is left.
            _getLastTripCancellationTokenSource?.Cancel();
            _getAdministrationsCancellationTokenSource?.Cancel();
            CorrectionTrip = null;

            _correctionTripClone = null;

            var nav = _navigationService.GetNavigationContainer(NavigationContainer.MainTabs);
            await nav.PopToRoot();
            await nav.PopPage();
        }
    }
}
