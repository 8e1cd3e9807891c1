/*
 * Loads one vehicle or asset by id, shows its fields for editing, and saves the edits through the
 * API or discards them. The caller sets EquipmentId and IsAsset before InitializeAsync runs.
 * InitializeAsync fetches the record, takes a clone of it for change detection, and starts the
 * live position and signal streams in the background. The property setters write straight into
 * CurrentEquipment and re-evaluate SaveCommand. Saving, cancelling and back navigation all end in
 * CloseAndDispose, which restores the fields from the clone, stops the streams and pops the page.
 * A driver is picked through a searchable popup that loads users page by page, and a semaphore
 * makes the position and signal handlers run one at a time.
 */
using AsyncAwaitBestPractices;
using AsyncAwaitBestPractices.MVVM;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Services;
using EvdeVik.Views.Dialogs;
using Maui.GoogleMaps;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using Polly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace EvdeVik.Views
{
    /// <summary>
    /// IsInitialized and InitializeAsync come from BaseViewModel; the override of
    /// OnIsInitializedChanged below keeps the save and cancel commands in step with IsInitialized.
    /// </summary>
    public class AdministrationDetailViewModel : BaseViewModel
    {
        #region Private Fields
        /// <summary>
        /// Has a single slot, so the position handler and the signal handler never work on
        /// CurrentEquipment and SignalCollection at the same time. The position handler releases it
        /// inside its main-thread delegate, so the slot is held until the coordinates are copied.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreUpdateAdministrations = new(1, 1);
        private readonly IAdministrationSubscibeService _administrationSubscribeService;
        private readonly IAuthorizationService _authorizationManager;
        private readonly IApiManager _apiManager;
        private readonly IUserPreferences _userPreferences;
        private readonly IDialogService _dialogService;
        private readonly ISessionService _sessionService;
        private readonly INavigationService _navigationService;
        private readonly ILogger<AdministrationDetailViewModel> _loggingService;

        /// <summary>
        /// Each driver load replaces this with a new source that has a 5 second timeout. A newer
        /// load cancels the old source if the old load is still running, and CloseAndDispose
        /// cancels it when the page closes.
        /// </summary>
        private CancellationTokenSource _loadUsersTaskCancellationTokenSource;

        /// <summary>
        /// Snapshot of the equipment taken right after loading. Comparing CurrentEquipment with it
        /// tells whether there are unsaved edits, and CloseAndDispose copies the fields back from
        /// it.
        /// </summary>
        private EquipmentDTO _administrationClone;

        private bool isImperialSystem;
        private long equipmentId;
        private bool isAsset;
        private CameraUpdate initialCameraUpdate;
        private EquipmentDTO currentEquipment;
        /// <summary>
        /// Filled on demand from the signal stream, with one entry per signal definition id.
        /// </summary>
        private ObservableRangeCollection<SignalProgressData> signalCollection = new ObservableRangeCollection<SignalProgressData>();

        private bool canEdit;

        private string locationAddress, locationCityPostalCode;
        private UserDTO selectedDriver;
        private string selectedDriverString;
        private ObservableRangeCollection<UserDTO> driverSearchItems = new ObservableRangeCollection<UserDTO>();

        private ICommand expandMapCommand;
        private bool isMapExpanded;
        private ICommand showPropertiesCommand;
        private ICommand showSensorsCommand;
        private ICommand driverEntryFocusedCommand;

        /// <summary>
        /// Non-null only while the driver popup is open; it stops a second popup from opening and
        /// is where search results are pushed.
        /// </summary>
        private SelectionListDialogViewModel dialogViewmodel;
        /// <summary>
        /// The last driver load; its status decides whether the previous token source is cancelled
        /// before a new one is made.
        /// </summary>
        private Task loadUsersTask;
        private ICommand driverSelectionClearCommand;
        private AsyncCommand saveCommand;
        private AsyncCommand cancelCommand;
        /// <summary>
        /// isShowActive backs IsShowPropertiesSelected and isShowInactive backs
        /// IsShowSensorsSelected, so the page opens on the properties view.
        /// </summary>
        private bool isShowActive = true;
        private bool isShowInactive;
        private ISignalsSubscribeService _signalsSubscribeService;
        #endregion

        #region Constractor
        public AdministrationDetailViewModel(IAdministrationSubscibeService administrationSubscibeService,
                                             IAuthorizationService authorizationManager,
                                             IApiManager apiManager,
                                             IUserPreferences userPreferences,
                                             IDialogService dialogService,
                                             ISessionService sessionService,
                                             ISignalsSubscribeService signalsSubscribeService,
                                             INavigationService navigationService,
                                             ILogger<AdministrationDetailViewModel> loggingService)
        {
            _administrationSubscribeService = administrationSubscibeService;
            _authorizationManager = authorizationManager;
            _apiManager = apiManager;
            _userPreferences = userPreferences;
            _dialogService = dialogService;
            _sessionService = sessionService;
            // Dereferences CurrentUser, so a user must be logged in when this view model is
            // constructed.
            IsImperialSystem = _sessionService.CurrentUser.MeasurementSystem == SystemOfMeasurement.Imperial;
            _sessionService.LoggingOut += _sessionService_LoggingOut; ;
            _signalsSubscribeService = signalsSubscribeService;
            _navigationService = navigationService;
            _loggingService = loggingService;
        }


        /// <summary>
        /// Clears the id, the asset flag and IsInitialized so the next session starts over.
        /// CurrentEquipment itself is only cleared by DisposeStreams.
        /// </summary>
        void _sessionService_LoggingOut(object sender, EventArgs e)
        {
            EquipmentId = 0;
            IsAsset = false;
            IsInitialized = false;
        }
        #endregion

        #region Public Properties/Attributes
        public bool IsImperialSystem
        {
            get { return isImperialSystem; }
            set
            {
                if (isImperialSystem == value)
                {
                    return;
                }

                isImperialSystem = value;
                // Mileage reads differently per unit system, so it is re-announced together with
                // the flag.
                RaisePropertyChanged(nameof(Mileage));
                RaisePropertyChanged(nameof(IsImperialSystem));
            }
        }

        public long EquipmentId
        {
            get { return equipmentId; }
            set
            {
                if (equipmentId == value)
                {
                    return;
                }

                equipmentId = value;
                RaisePropertyChanged(nameof(EquipmentId));
            }
        }

        public bool IsAsset
        {
            get { return isAsset; }
            set
            {
                if (isAsset == value)
                {
                    return;
                }

                isAsset = value;
                // The PropertyChanged raised for SaveCommand makes bindings read the command
                // again; its CanExecute depends on IsAsset.
                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(IsAsset));
            }
        }
        #endregion

        #region Initializer

        /// <summary>
        /// Fetches only when CurrentEquipment is null, so equipment assigned before this call is
        /// used as it is. EquipmentId and IsAsset must already be set.
        /// </summary>
        public async override Task InitializeAsync()
        {
            if (CurrentEquipment == null)
            {
                if (IsAsset)
                {
                    // Assets are looked up in the full asset list by id and converted with
                    // ToEquipmentDTO; when no entry matches, CurrentEquipment stays null and the
                    // else branch at the end logs it.
                    var list = await _apiManager.GetBaseAdministrations(0, false, 0, AdministrationTypeDTO.Asset);
                    CurrentEquipment = list.FirstOrDefault(x => x.Id == EquipmentId)?.ToEquipmentDTO();
                }
                else
                {
                    CurrentEquipment = await _apiManager.GetEquipment(EquipmentId, 3);
                }
            }

            if (CurrentEquipment is not null)
            {
                var equipment = CurrentEquipment;

                if (equipment is not null)
                {
                    // A driver id above zero means a driver is assigned. A minimal UserDTO with
                    // just id and name fills the driver field until the user list loads.
                    // ExecuteLoadUsers later swaps in the matching full entry. The SelectedDriver
                    // setter also writes DriverId and DriverName back into CurrentEquipment.
                    if (equipment.DriverId > 0)
                    {
                        SelectedDriver = new()
                        {
                            Id = equipment.DriverId,
                            FullName = equipment.DriverName
                        };
                    }

                    // With no stored location, the map centres on the fixed fallback coordinates,
                    // at the zoom level saved in user preferences.
                    Position? location = equipment.Location is null ? null : new Position(equipment.Location.LatitudeDouble, equipment.Location.LongitudeDouble);

                    InitialCameraUpdate = CameraUpdateFactory.NewCameraPosition(new CameraPosition(location ?? new Position(52.474446, 6.069743), _userPreferences.AdministrationMapZoomLevel));

                    // Must come after SelectedDriver is set above, because that setter rewrites
                    // the driver fields. Cloning earlier would make a fresh page look edited.
                    _administrationClone = (EquipmentDTO)equipment.Clone();
                    SaveCommand.RaiseCanExecuteChanged();
                    GeolocateAdministration();
                }

                // Not awaited, so the page appears without waiting for the streams. The signal
                // handler is attached only after the signal definitions have been fetched.
                Task.Run(async () =>
                {
                    _administrationSubscribeService.DataReceived += AdministrationSubscribeService_DataReceived;
                    _administrationSubscribeService.StartListening(CurrentEquipment.Id);
                    await _signalsSubscribeService.GetSignalDefinitions();
                    _signalsSubscribeService.DataReceived += SignalsService_SignalDataReceived;
                    _signalsSubscribeService.StartListening();
                }).SafeFireAndForget();

                if (CurrentEquipment is not null)
                {
                    // Assets are never editable; other equipment needs the Administration_Edit
                    // right for this id. This is the only place CanEdit is set, and it is only
                    // ever set to true.
                    bool isAuthorized = !IsAsset && await _authorizationManager.AuthorizeAction(AuthorizationActionRight.Administration_Edit, CurrentEquipment.Id);

                    if (isAuthorized)
                    {
                        CanEdit = true;
                    }
                }
            }
            else
            {
                // With no equipment, neither the streams nor the edit rights are set up.
                _loggingService.LogInformation("Error - Could not get equipment!!");
                return;
            }
        }
        #endregion
        #region Stream Service

        /// <summary>
        /// Only the first item of each batch is used, and only when its id matches the open
        /// equipment. The address lookup runs after the semaphore is released, so it is not held
        /// during geocoding.
        /// </summary>
        private async void AdministrationSubscribeService_DataReceived(object sender, List<BaseAdministrationDTO> equipments)
        {
            await _semaphoreUpdateAdministrations.WaitAsync();

            var equipment = equipments.FirstOrDefault();

            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                try
                {
                    if (equipment is not null)
                    {
                        if (equipment.Id == CurrentEquipment?.Id)
                        {
                            // Copies the coordinates into the existing Location object. A null
                            // Location on either side throws here and is logged by the catch
                            // below.
                            CurrentEquipment.Location.Latitude = equipment.Location.Latitude;
                            CurrentEquipment.Location.Longitude = equipment.Location.Longitude;
                            OnPositionUpdated(equipment);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _loggingService.LogError(ex, "Error: Exception while updating administration location.");
                }
                finally
                {
                    _semaphoreUpdateAdministrations.Release();
                }
            });

            GeolocateAdministration();
        }

        /// <summary>
        /// Returns at once; the work runs on the thread pool under the same semaphore as the
        /// position handler.
        /// </summary>
        private void SignalsService_SignalDataReceived(object sender, List<SignalDataDTO> signalData)
        {
            _ = Task.Run(async () =>
            {
                await _semaphoreUpdateAdministrations.WaitAsync();
                try
                {
                    // When CurrentEquipment is null, no id matches and the batch is ignored.
                    foreach (SignalDataDTO signal in signalData.Where(x => x.AdministrationId == CurrentEquipment?.Id))
                    {
                        // Skips ids from -501 down to -699 and -500 itself; -700 and -499 are
                        // processed.
                        if (signal.SignalId <= -500 && signal.SignalId > -700)
                            continue;

                        // Only the newest sample by DateTime is kept; an empty Data list yields
                        // null, which is passed to AddData as it is.
                        var newData = signal.Data.OrderByDescending(x => x.DateTime).FirstOrDefault();

                        // When no entry exists yet, one is created only if the fetched definitions
                        // contain this id. Signals with unknown ids are dropped.
                        var signalProgressData = SignalCollection.FirstOrDefault(x => x.SignalDefinition.Id == signal.SignalId);
                        if (signalProgressData is null)
                        {
                            var signalDefinition = (await _signalsSubscribeService.GetSignalDefinitions()).Select(x => x.SignalDefinition).FirstOrDefault(x => x.Id == signal.SignalId);
                            if (signalDefinition is not null)
                            {
                                signalProgressData = new SignalProgressData(signalDefinition, _sessionService.CurrentUser?.MeasurementSystem ?? SystemOfMeasurement.Metric, CurrentEquipment?.Id ?? 0);
                                // The collection is bound to the UI, so the add runs on the main
                                // thread. It is awaited so that the next signal in this loop finds
                                // the new entry.
                                await MainThread.InvokeOnMainThreadAsync(() => SignalCollection.Add(signalProgressData));
                            }
                        }

                        signalProgressData?.AddData(newData, signal.AdministrationId);
                    }
                }
                finally
                {
                    _semaphoreUpdateAdministrations.Release();
                }
            });

        }

        #endregion
        /// <summary>
        /// Set once during InitializeAsync to place the map camera when the page opens.
        /// </summary>
        public CameraUpdate InitialCameraUpdate
        {
            get { return initialCameraUpdate; }
            private set
            {
                if (Equals(initialCameraUpdate, value))
                {
                    return;
                }

                initialCameraUpdate = value;
                RaisePropertyChanged(nameof(InitialCameraUpdate));
            }
        }

        /// <summary>
        /// Every editable field reads through this object, so a new value re-announces all of them.
        /// </summary>
        public EquipmentDTO CurrentEquipment
        {
            get { return currentEquipment; }
            set
            {
                if (Equals(currentEquipment, value))
                {
                    return;
                }

                currentEquipment = value;
                RaisePropertyChanged(nameof(LicensePlate));
                RaisePropertyChanged(nameof(Code));
                RaisePropertyChanged(nameof(Make));
                RaisePropertyChanged(nameof(Model));
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(Compensation));
                RaisePropertyChanged(nameof(Mileage));
                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(CurrentEquipment));
            }
        }

        public ObservableRangeCollection<SignalProgressData> SignalCollection
        {
            get { return signalCollection; }
            private set
            {
                if (Equals(signalCollection, value))
                {
                    return;
                }

                signalCollection = value;
                RaisePropertyChanged(nameof(SignalCollection));
            }
        }

        public bool CanEdit
        {
            get => canEdit;
            private set
            {
                if (canEdit == value)
                {
                    return;
                }

                canEdit = value;
                RaisePropertyChanged(nameof(DriverEntryFocusedCommand));
                RaisePropertyChanged(nameof(CanEdit));
            }
        }

        public string LocationAddress
        {
            get => locationAddress;
            private set
            {
                if (string.Equals(locationAddress, value, StringComparison.Ordinal))
                {
                    return;
                }

                locationAddress = value;
                RaisePropertyChanged(nameof(LocationAddress));
            }
        }

        public string LocationCityPostalCode
        {
            get => locationCityPostalCode;
            private set
            {
                if (string.Equals(locationCityPostalCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                locationCityPostalCode = value;
                RaisePropertyChanged(nameof(LocationCityPostalCode));
            }
        }

        /// <summary>
        /// Maps to EquipmentHeader.SerialNumber. The getter tolerates missing data, but the setter
        /// dereferences CurrentEquipment and its header, so it only works after loading. Like the
        /// other field setters, it re-evaluates SaveCommand after writing.
        /// </summary>
        public string LicensePlate
        {
            get => CurrentEquipment?.EquipmentHeader?.SerialNumber;
            set
            {
                if (string.Equals(LicensePlate, value, StringComparison.Ordinal))
                {
                    return;
                }

                CurrentEquipment.EquipmentHeader.SerialNumber = value;
                SaveCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(LicensePlate));
            }
        }

        /// <summary>
        /// Maps to EquipmentHeader.VehicleNumber and reads as 0 when there is no equipment.
        /// </summary>
        public int Code
        {
            get => CurrentEquipment?.EquipmentHeader?.VehicleNumber ?? 0;
            set
            {
                if (Code == value)
                {
                    return;
                }

                CurrentEquipment.EquipmentHeader.VehicleNumber = value;
                SaveCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(Code));
            }
        }

        public string Make
        {
            get => CurrentEquipment?.EquipmentHeader?.Make;
            set
            {
                if (string.Equals(Make, value, StringComparison.Ordinal))
                {
                    return;
                }

                CurrentEquipment.EquipmentHeader.Make = value;
                SaveCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(Make));
            }
        }

        public string Model
        {
            get => CurrentEquipment?.EquipmentHeader?.Model;
            set
            {
                if (string.Equals(Model, value, StringComparison.Ordinal))
                {
                    return;
                }

                CurrentEquipment.EquipmentHeader.Model = value;
                SaveCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(Model));
            }
        }

        public string Description
        {
            get => CurrentEquipment?.Description;
            set
            {
                if (string.Equals(Description, value, StringComparison.Ordinal))
                {
                    return;
                }

                CurrentEquipment.Description = value;
                SaveCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Passed unchanged to and from ExpenseAmountInCents, with no scaling.
        /// </summary>
        public int Compensation
        {
            get => CurrentEquipment?.ExpenseAmountInCents ?? 0;
            set
            {
                if (Compensation == value)
                {
                    return;
                }

                CurrentEquipment.ExpenseAmountInCents = value;
                SaveCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(Compensation));
            }
        }

        /// <summary>
        /// Odometer is shown as an integer, truncated toward zero. In imperial mode it is converted
        /// first: if ConvertKmToMiles returned 62.14 for an odometer of 100, the field shows 62.
        /// The setter compares against this truncated value and writes ConvertMilesToKm of the
        /// entry back, so one mileage round trip may not restore the exact stored odometer.
        /// </summary>
        public int Mileage
        {
            get
            {
                if (IsImperialSystem)
                {
                    return decimal.ToInt32((CurrentEquipment?.Odometer ?? 0).ConvertKmToMiles());
                }

                return decimal.ToInt32(CurrentEquipment?.Odometer ?? 0);
            }
            set
            {
                if (Mileage == value)
                {
                    return;
                }

                if (IsImperialSystem)
                {
                    CurrentEquipment.Odometer = value.ConvertMilesToKm();
                }
                else
                {
                    CurrentEquipment.Odometer = Convert.ToInt32(value);
                }

                SaveCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(Mileage));
            }
        }

        /// <summary>
        /// OnSelectedDriverChanged writes into CurrentEquipment, so the driver must be set only
        /// while equipment is loaded.
        /// </summary>
        public UserDTO SelectedDriver
        {
            get { return selectedDriver; }
            set
            {
                if (Equals(selectedDriver, value))
                {
                    return;
                }

                selectedDriver = value;

                RaisePropertyChanged(nameof(SelectedDriverString));
                RaisePropertyChanged(nameof(DriverSelectionClearCommand));

                OnSelectedDriverChanged();

                RaisePropertyChanged(nameof(SelectedDriver));
            }
        }

        /// <summary>
        /// Null, or a user with id 0, clears the assignment by storing DriverId -1 and no name.
        /// Otherwise the name stored is the user's Title, not FullName.
        /// </summary>
        public void OnSelectedDriverChanged()
        {
            SelectedDriverString = SelectedDriver?.ToString();
            var driver = SelectedDriver;

            if (driver is not null && driver.Id != 0)
            {
                CurrentEquipment.DriverId = driver.Id;
                CurrentEquipment.DriverName = driver.Title;
            }
            else
            {
                CurrentEquipment.DriverId = -1;
                CurrentEquipment.DriverName = null;
            }
            SaveCommand.RaiseCanExecuteChanged();
        }

        public string SelectedDriverString
        {
            get { return selectedDriverString; }
            set
            {
                if (string.Equals(selectedDriverString, value, StringComparison.Ordinal))
                {
                    return;
                }

                selectedDriverString = value;
                RaisePropertyChanged(nameof(SelectedDriverString));
            }
        }

        public ObservableRangeCollection<UserDTO> DriverSearchItems
        {
            get { return driverSearchItems; }
            private set
            {
                if (Equals(driverSearchItems, value))
                {
                    return;
                }

                driverSearchItems = value;
                RaisePropertyChanged(nameof(DriverSearchItems));
            }
        }

        /// <summary>
        /// Raised on the main thread from the position handler, carrying the streamed record.
        /// </summary>
        public event EventHandler<BaseAdministrationDTO> PositionUpdated;

        private void OnPositionUpdated(BaseAdministrationDTO value)
        {
            PositionUpdated?.Invoke(this, value);
        }

        /// <summary>
        /// Created on first use and reused after that.
        /// </summary>
        public ICommand ExpandMapCommand => expandMapCommand ?? (expandMapCommand = new Command(ExecuteExpandMapCommand));

        private void ExecuteExpandMapCommand()
        {
            IsMapExpanded = !IsMapExpanded;
        }

        public bool IsMapExpanded
        {
            get { return isMapExpanded; }
            set
            {
                if (isMapExpanded == value)
                {
                    return;
                }

                isMapExpanded = value;
                RaisePropertyChanged(nameof(ExpandMapCommand));
                RaisePropertyChanged(nameof(IsMapExpanded));
            }
        }

        /// <summary>
        /// The two Show commands set this flag and IsShowSensorsSelected together so that one view
        /// is selected at a time; setting either property alone does not clear the other.
        /// </summary>
        public bool IsShowPropertiesSelected
        {
            get { return isShowActive; }
            set
            {
                if (isShowActive == value)
                {
                    return;
                }

                isShowActive = value;
                RaisePropertyChanged(nameof(IsShowPropertiesSelected));
            }
        }

        public bool IsShowSensorsSelected
        {
            get { return isShowInactive; }
            set
            {
                if (isShowInactive == value)
                {
                    return;
                }

                isShowInactive = value;
                RaisePropertyChanged(nameof(IsShowSensorsSelected));
            }
        }

        public ICommand ShowPropertiesCommand => showPropertiesCommand ?? (showPropertiesCommand = new Command(ExecuteShowActiveCommand));

        private void ExecuteShowActiveCommand()
        {
            IsShowPropertiesSelected = true;
            IsShowSensorsSelected = false;
        }

        public ICommand ShowSensorsCommand => showSensorsCommand ?? (showSensorsCommand = new Command(ExecuteShowInactiveCommand));

        private void ExecuteShowInactiveCommand()
        {
            IsShowSensorsSelected = true;
            IsShowPropertiesSelected = false;
        }

        /// <summary>
        /// Does nothing remote when there are no edits or the equipment is an asset, and then just
        /// closes. Otherwise it fetches the administration record and copies the driver, plate and
        /// description into it. It stores the equipment, then saves the administration. A failure
        /// at any step leaves both the page and the clone as they were.
        /// </summary>
        internal async Task SaveChanges()
        {
            if (!CurrentEquipment.Equals(_administrationClone) && !IsAsset)
            {
                try
                {
                    var administration = await _apiManager.GetAdministration(CurrentEquipment.Id);
                    administration.EmployeeId = CurrentEquipment.DriverId;
                    administration.LicensePlate = CurrentEquipment.EquipmentHeader.SerialNumber;
                    administration.Description = CurrentEquipment.Description;

                    // Id 0 marks equipment that has not been stored yet.
                    if (CurrentEquipment?.Id == 0)
                    {
                        await _apiManager.SaveNewEquipment(CurrentEquipment);
                    }
                    else
                    {
                        await _apiManager.UpdateEquipment(CurrentEquipment);
                    }

                    await _apiManager.SaveAdministration(administration);

                    // Assigns the same object, so later equality checks see no edits.
                    _administrationClone = CurrentEquipment;
                    await CloseAndDispose();
                }
                catch (Exception ex)
                {
                    // The page stays open with the edits, to try again or discard.
                    _loggingService.LogError(ex, "LoadUsers Task generated exception.");
                    await _dialogService.ShowOkDialog(AppResources.Error, AppResources.PleaseTryAgain);
                }
            }
            else
            {
                await CloseAndDispose();
            }
        }
        /// <summary>
        /// Runs on the thread pool and updates the two address lines on the main thread. Nothing
        /// changes unless at least the city or the street is known. For example, Street A,
        /// StreetNumber 1, PostalCode P, City C and CountryCode CC give "A 1" and "P C, CC"; with
        /// no street, the first line is just "1".
        /// </summary>
        private void GeolocateAdministration()
        {
            Task.Run(async () =>
            {
                if (CurrentEquipment?.Location is not null)
                {
                    (string Street, string StreetNumber, string PostalCode, string City, string State, string CountryCode) = await LocationService.GetGeocodedAddress(CurrentEquipment.Location.LatitudeDouble, CurrentEquipment.Location.LongitudeDouble);

                    if (!string.IsNullOrEmpty(City) || !string.IsNullOrEmpty(Street))
                    {
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            LocationAddress = $"{(!string.IsNullOrEmpty(Street) ? $"{Street} " : string.Empty)}{StreetNumber}";
                            LocationCityPostalCode = $"{(!string.IsNullOrEmpty(PostalCode) ? $"{PostalCode} " : string.Empty)}{City}, {CountryCode}";
                        });
                    }
                }
            }).SafeFireAndForget();
        }

        public ICommand DriverEntryFocusedCommand => driverEntryFocusedCommand ?? (driverEntryFocusedCommand = new Command(ExecuteDriverEntryFocusedCommand, CanExecuteDriverEntryFocusedCommand));

        /// <summary>
        /// Tied to CanEdit; the CanEdit setter raises PropertyChanged under this command's name.
        /// </summary>
        private bool CanExecuteDriverEntryFocusedCommand(object arg) => CanEdit;

        /// <summary>
        /// The setup callback stores the dialog and runs an empty search at once, which loads the
        /// first pages of users. A chosen item is matched by id against DriverSearchItems to get
        /// the full UserDTO. After the popup closes, with or without a choice, the handler is
        /// detached and the guard field is cleared.
        /// </summary>
        private void ExecuteDriverEntryFocusedCommand(object arg)
        {
            if (dialogViewmodel != null)
                return;

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                DriverSearchItems = new();

                var result = await _dialogService.ShowPopupAsync<SelectionListDialogViewModel>((vm) =>
                {
                    vm.Title = AppResources.SelectDriver;
                    vm.SearchQueryChanged += Dialog_SearchQueryChanged;
                    dialogViewmodel = vm;
                    Dialog_SearchQueryChanged(this, string.Empty);
                });

                if (result is IListItem resultUser)
                {
                    SelectedDriver = DriverSearchItems.FirstOrDefault(x => x.Id == resultUser.Id);
                    DriverSearchItems = new();
                }

                dialogViewmodel.SearchQueryChanged -= Dialog_SearchQueryChanged;
                dialogViewmodel = null;
            });
        }

        /// <summary>
        /// Each query change waits for its load to finish, then pushes a copy of the current
        /// results into the open dialog.
        /// </summary>
        private void Dialog_SearchQueryChanged(object sender, string searchQuery)
        {
            _ = Task.Run(async () =>
            {
                await ExecuteLoadUsers(searchQuery);

                if (DriverSearchItems is not null)
                {
                    dialogViewmodel?.ReplaceSearchItems(DriverSearchItems.ToList<IListItem>());
                }
            });
        }

        public ICommand DriverSelectionClearCommand => driverSelectionClearCommand ??= new Command(ExecuteDriverSelectionClearCommand);

        /// <summary>
        /// The null check avoids rewriting the equipment's driver fields when nothing is selected.
        /// </summary>
        private void ExecuteDriverSelectionClearCommand()
        {
            if (SelectedDriver is not null)
            {
                SelectedDriver = null;
            }
        }

        /// <summary>
        /// The list is cleared on the main thread before the new load starts. A non-empty query
        /// waits 500 ms first: typing two characters quickly cancels the first delay, so only the
        /// second query is sent. The 5 second timeout covers the delay and the requests together.
        /// </summary>
        private Task ExecuteLoadUsers(string searchQuery = null)
        {
            if (loadUsersTask is not null && (loadUsersTask.Status == TaskStatus.Running || loadUsersTask.Status == TaskStatus.WaitingToRun || loadUsersTask.Status == TaskStatus.WaitingForActivation))
            {
                _loadUsersTaskCancellationTokenSource?.Cancel();
            }

            _loadUsersTaskCancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(5));

            var currentUserPage = 1;
            MainThread.BeginInvokeOnMainThread(DriverSearchItems.Clear);

            loadUsersTask = Task.Run(async () =>
            {
                // Disposes whichever source the field holds when the task body starts running.
                using (_loadUsersTaskCancellationTokenSource)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(searchQuery))
                        {
                            await Task.Delay(TimeSpan.FromMilliseconds(500), _loadUsersTaskCancellationTokenSource.Token);

                            if (_loadUsersTaskCancellationTokenSource?.Token.IsCancellationRequested == false)
                            {
                                await LoadUsers(_loadUsersTaskCancellationTokenSource.Token, searchQuery, currentUserPage);
                            }
                        }
                        else
                        {
                            await LoadUsers(_loadUsersTaskCancellationTokenSource.Token, string.Empty, currentUserPage);
                        }
                    }
                    catch (TaskCanceledException exTask)
                    {
                        _loggingService.LogWarning(exTask, "Get Users task was cancelled by user or process.");
                    }
                    catch (Exception ex)
                    {
                        _loggingService.LogError(ex, "LoadUsers Task generated exception.");
                    }
                    finally
                    {
                        // Once the list has loaded, the placeholder driver from InitializeAsync is
                        // swapped for the matching full entry. If no entry matches, the current
                        // selection is kept.
                        if (CurrentEquipment?.DriverId is > 0)
                        {
                            MainThread.BeginInvokeOnMainThread(()
                                => SelectedDriver = DriverSearchItems.FirstOrDefault(x => x.Id == CurrentEquipment?.DriverId) ?? SelectedDriver);
                        }
                    }
                }
            }, _loadUsersTaskCancellationTokenSource.Token);

            return loadUsersTask;
        }

        private async Task LoadUsers(CancellationToken token, string searchQuery, int currentUserPage)
        {
            // Allows two requests at once with an unlimited queue. Each invocation reads and
            // increments the shared page counter, so a start page of 1 fetches pages 1 and 2,
            // eight users each.
            var bulkhead = Policy.BulkheadAsync(2, int.MaxValue);
            var tasks = new List<Task<PolicyResult<List<UserDTO>>>>();
            for (int i = 0; i < 2; i++)
            {
                // The request takes the cancellation token from the field, not the token
                // parameter.
                tasks.Add(bulkhead.ExecuteAndCaptureAsync(async () => await _apiManager.GetUsersPaged(searchQuery, currentUserPage++, 8, _loadUsersTaskCancellationTokenSource.Token)));
            }

            // Results are appended in the order WhenEach yields them, so page 2 can land before
            // page 1.
            await foreach (var task in WhenEach(tasks, token))
            {
                // A null Result means the request threw and the exception was captured, or the API
                // returned null; either way this page adds nothing.
                if (task.Result is not null)
                {
                    // Added on the main thread, where a newer load clears the list after it has cancelled this one.
                    await MainThread.InvokeOnMainThreadAsync(() =>
                    {
                        if (token.IsCancellationRequested)
                            return;
                        foreach (var item in task.Result)
                        {
                            DriverSearchItems.Add(item);
                        }
                    });
                }
                else
                {
                    _loggingService.LogInformation("users is null!");
                }
            }
        }

        /// <summary>
        /// Each element from Interleaved is awaited to get one of the original tasks, which is then
        /// awaited for its value. Cancellation is checked before and after each wait.
        /// </summary>
        async IAsyncEnumerable<TResult> WhenEach<TResult>(IEnumerable<Task<TResult>> tasks, [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken token)
        {
            foreach (var task in tasks.Interleaved(token))
            {
                token.ThrowIfCancellationRequested();
                var t = await task;
                token.ThrowIfCancellationRequested();
                yield return await t;
            }
        }

        public AsyncCommand SaveCommand => saveCommand ?? (saveCommand = new AsyncCommand(ExecuteSaveCommand, CanSaveCommand));

        /// <summary>
        /// Enabled for loaded, non-asset equipment once initialized, or whenever a clone exists and
        /// the equipment still equals it.
        /// </summary>
        private bool CanSaveCommand(object arg) => (!IsAsset && IsInitialized && CurrentEquipment is not null) || (_administrationClone is not null && CurrentEquipment.Equals(_administrationClone));

        private async Task ExecuteSaveCommand()
        {
            await SaveChanges();
        }

        /// <summary>
        /// Both commands depend on IsInitialized, so their enabled state is re-evaluated whenever
        /// it changes.
        /// </summary>
        public override void OnIsInitializedChanged()
        {
            SaveCommand.RaiseCanExecuteChanged();
            CancelCommand.RaiseCanExecuteChanged();
        }

        public AsyncCommand CancelCommand => cancelCommand ?? (cancelCommand = new AsyncCommand(ExecuteCancelCommand, _ => IsInitialized));

        /// <summary>
        /// Asks for confirmation only when a non-asset has edits; declining keeps the page open
        /// with the edits intact.
        /// </summary>
        private async Task ExecuteCancelCommand()
        {
            var closePage = true;
            if (CurrentEquipment is not null && !CurrentEquipment.Equals(_administrationClone) && !IsAsset)
            {
                closePage = await _dialogService.ShowOkCancelDialog(AppResources.DiscardChanges, AppResources.DiscardChangesMessage);
            }

            if (closePage)
            {
                await CloseAndDispose();
            }
        }

        /// <summary>
        /// Cancelling may hit a token source that the load task's using block has already disposed,
        /// hence the ObjectDisposedException catch. Any later failure in the restore or the
        /// navigation is swallowed.
        /// </summary>
        private async Task CloseAndDispose()
        {
            try
            {
                _loadUsersTaskCancellationTokenSource?.Cancel();
            }
            catch (ObjectDisposedException) { }

            try
            {
                // A discarded edit puts the list's vehicle back as the clone holds it (after a save the clone is the vehicle).
                if (_administrationClone is not null)
                {
                    CurrentEquipment.EquipmentHeader.SerialNumber = _administrationClone.EquipmentHeader.SerialNumber;
                    CurrentEquipment.EquipmentHeader.VehicleNumber = _administrationClone.EquipmentHeader.VehicleNumber;
                    CurrentEquipment.EquipmentHeader.Make = _administrationClone.EquipmentHeader.Make;
                    CurrentEquipment.EquipmentHeader.Model = _administrationClone.EquipmentHeader.Model;
                    CurrentEquipment.Description = _administrationClone.Description;
                    CurrentEquipment.ExpenseAmountInCents = _administrationClone.ExpenseAmountInCents;
                    CurrentEquipment.Odometer = _administrationClone.Odometer;
                    CurrentEquipment.DriverId = _administrationClone.DriverId;
                    CurrentEquipment.DriverName = _administrationClone.DriverName;
                }

                // DisposeStreams nulls CurrentEquipment and the clone, so the field restore above
                // must come first.
                DisposeStreams();
                // Pops the main tabs to their root, then pops the current page.
                var navigationContainer = _navigationService.GetNavigationContainer(NavigationContainer.MainTabs);
                await navigationContainer.PopToRoot(true);
                await navigationContainer.PopPage(true, true);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Detaches both handlers and stops both streams. Clearing the equipment and the clone
        /// makes the next InitializeAsync fetch fresh data.
        /// </summary>
        private void DisposeStreams()
        {
            _administrationSubscribeService.DataReceived -= AdministrationSubscribeService_DataReceived;
            _administrationSubscribeService.StopListening();
            _signalsSubscribeService.DataReceived -= SignalsService_SignalDataReceived;
            _signalsSubscribeService.StopListening();
            CurrentEquipment = null;
            _administrationClone = null;
        }

        /// <summary>
        /// Persisted in user preferences; the same value sets the initial camera zoom in
        /// InitializeAsync.
        /// </summary>
        public double ZoomLevel
        {
            get { return _userPreferences.AdministrationMapZoomLevel; }
            set
            {
                if (ZoomLevel == value)
                {
                    return;
                }

                _userPreferences.AdministrationMapZoomLevel = value;
                RaisePropertyChanged(nameof(ZoomLevel));
            }
        }

        /// <summary>
        /// Returns false, which blocks the default back navigation, and runs the cancel flow
        /// instead. That flow pops the page itself when there are no edits or the user confirms the
        /// discard.
        /// </summary>
        public override bool CanNavigateBack()
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await ExecuteCancelCommand();
            });

            return false;
        }
    }
}
