using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Input;
using AsyncAwaitBestPractices;
using AsyncAwaitBestPractices.MVVM;
using CommunityToolkit.Mvvm.Input;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Services;
using EvdeVik.Views.Dialogs;
using Maui.GoogleMaps;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Map = Microsoft.Maui.ApplicationModel.Map;

namespace EvdeVik.Views;

public partial class MapViewModel : BaseViewModel
{
    private readonly IFleetSubscibeService _fleetSubscribeService;
    private readonly IUserPreferences _userPreferences;
    private readonly ISessionService _sessionService;
    private readonly IAuthorizationService _authorizationService;
    private readonly IApiManager _apiManager;
    private readonly ILogger<MapViewModel> _loggingService;
    private readonly IDialogService _dialogService;

    private readonly SemaphoreSlim _semaphoreUpdateAdministrations = new(1, 1);
    private readonly ManualResetEvent _loadingEmployees = new(false);
    private bool _mapPinsInitialized;
    private List<EmployeeDTO> employees;
    private List<PointOfInterestDTO> locations;
    private string administrationQueryString;
    private EquipmentDTO? selectedAdministration;
    private PointOfInterestDTO selectedLocation;
    private int searchListRowHeight;
    private CancellationTokenSource? _loadAdministrationsCancellationTokenSource;
    private int _singlePositionUpdates;
    private bool _initialBatchLoaded;
    private Stopwatch? _initialBatchTimeout;
    private string selectedAdministrationTitle;
    private string selectedDriverName;
    private string selectedAdministrationAddress;
    private string selectedAdministrationCityPostalCode;
    private bool isTrafficLayerVisible;
    private bool isClusteringEnabled;
    private bool showPinLabelsByDefault;
    private bool showPinGroupColor;
    private bool areMapOptionsVisible;
    private Command groupSelectionCommand;
    private bool _isGroupSelectionDialogOpen;
    private ICommand startRouteCommand;
    private bool isRemainingDrivingTimeActive;
    private float lastTwoWeeksProgress;
    private float currentWeekProgress;
    private float todayProgress;
    private int remainingDrivingHoursLastTwoWeeks;
    private int remainingDrivingMinutesLastTwoWeeks;
    private int remainingDrivingHoursCurrentWeek;
    private int remainingDrivingMinutesCurrentWeek;
    private int remainingDrivingHoursToday;
    private int remainingDrivingMinutesToday;
    private Color lastTwoWeeksColor;
    private Color currentWeekColor;
    private Color todayColor;
    private string selectedSignalType;
    private string selectedSignalValue;
    private bool isImperialSystem;

    private ObservableRangeCollection<EquipmentDTO> administrationCollection = [];

    private ObservableRangeCollection<EquipmentDTO> administrationSearchList = [];

    private CameraUpdate initialCameraUpdate = CameraUpdateFactory.NewCameraPosition(new CameraPosition(new Position(52.466108, 6.072639), 4d));

    private Command toggleMapOptionsCommand;

    private ICommand showMapOptionsCommand = new Command(ExecuteShowMapOptions);

    private ICommand fadeMapOptionsCommand = new Command(ExecuteFadeMapOptions);

    private ObservableRangeCollection<GroupDTO> groupCollection = [];

    public MapViewModel(IFleetSubscibeService fleetSubscibeService, IUserPreferences userPreferences, ISessionService sessionService, IAuthorizationService authorizationService, IApiManager apiManager, ILogger<MapViewModel> loggingService, IDialogService dialogService)
    {
        _fleetSubscribeService = fleetSubscibeService;
        _userPreferences = userPreferences;
        _sessionService = sessionService;
        _authorizationService = authorizationService;
        _apiManager = apiManager;
        _loggingService = loggingService;
        _dialogService = dialogService;
        IsClusteringEnabled = _userPreferences.IsClusteringEnabled;
        ShowPinLabelsByDefault = _userPreferences.ShowPinLabelsByDefault;
        ShowPinGroupColor = _userPreferences.ShowPinGroupColor;
        IsClusteringEnabled = _userPreferences.IsClusteringEnabled;

        _sessionService.LoggingOut += _sessionService_LoggingOut;
        _sessionService.AppWillStop += _sessionService_AppWillStop;
        _sessionService.AppWillResume += _sessionService_AppWillResume;

        IsImperialSystem = _sessionService.CurrentUser.MeasurementSystem == SystemOfMeasurement.Imperial;

        Task.Run(async () => IsTrafficLayerVisible = await _authorizationService.AuthorizeSoftwareModule(AuthorizationSoftwareModule.GoogleMaps));
    }

    public override Task OnAppearingAsync()
    {
        RaisePropertyChanged(nameof(IsVehicleNumberVisible));
        return base.OnAppearingAsync();
    }

    private void _sessionService_AppWillResume(object sender, EventArgs e)
    {
        if (_sessionService.CurrentUser != null)
        {
            _fleetSubscribeService.DataReceived += AdministrationSubscribeService_DataReceived;
            _fleetSubscribeService.StartListening();
        }
    }

    private void _sessionService_AppWillStop(object sender, EventArgs e)
    {
        try
        {
            if (_sessionService.CurrentUser != null)
            {
                _fleetSubscribeService.DataReceived -= AdministrationSubscribeService_DataReceived;
                _fleetSubscribeService.StopListening();
            }
        }
        catch (Exception exception)
        {
            _loggingService.LogError(exception, "Error while closing/disposing administration subscribe stream.");
        }
    }

    private void _sessionService_LoggingOut(object sender, EventArgs e)
    {
        _sessionService.LoggingOut -= _sessionService_LoggingOut;
        _sessionService.AppWillStop -= _sessionService_AppWillStop;
        _sessionService.AppWillResume -= _sessionService_AppWillResume;
        MainThread.BeginInvokeOnMainThread(() =>
        {
            AdministrationCollection.Clear();
            _initialBatchLoaded = false;
            SelectedAdministration = null;
            AdministrationSearchList.Clear();
            AdministrationQueryString = string.Empty;
            GroupCollection.Clear();
            _mapPinsInitialized = false;
        });

        _fleetSubscribeService.DataReceived -= AdministrationSubscribeService_DataReceived;
        _fleetSubscribeService.StopListening();
        _loadingEmployees.Reset();
        IsInitialized = false;
    }

    public override async Task InitializeAsync()
    {
        _sessionService.LoggingOut -= _sessionService_LoggingOut;
        _sessionService.AppWillStop -= _sessionService_AppWillStop;
        _sessionService.AppWillResume -= _sessionService_AppWillResume;
        _sessionService.LoggingOut += _sessionService_LoggingOut;
        _sessionService.AppWillStop += _sessionService_AppWillStop;
        _sessionService.AppWillResume += _sessionService_AppWillResume;

        _fleetSubscribeService.DataReceived += AdministrationSubscribeService_DataReceived;
        _fleetSubscribeService.StartListening();

        Employees = await _apiManager.GetEmployees();
        _loadingEmployees.Set();

        SetSelectedAdministration();

        Locations = await _apiManager.GetPointsOfInterest();
        if (LocationsVisible)
        {
            OnReceivedLocations();
        }

#if ANDROID
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            if (await Permissions.CheckStatusAsync<Notification>() != PermissionStatus.Granted)
            {
                await Permissions.RequestAsync<Notification>();
            }
        });
#endif
    }

    private void SetSelectedAdministration()
    {
        if (_sessionService.SelectedAdministrationId == 0)
        {
            string defaultAdministrationValue = _userPreferences.DefaultAdministrationPerUser;
            if (!string.IsNullOrEmpty(defaultAdministrationValue))
            {
                var defaultAdministration = JsonConvert.DeserializeObject<List<KeyValuePair<long, long>>>(defaultAdministrationValue).FirstOrDefault(x => x.Key == _sessionService.CurrentUser.Id);
                if (defaultAdministration.Key != 0)
                {
                    _sessionService.SelectedAdministrationId = defaultAdministration.Value;
                }
            }
        }
    }

    public void InitializeSelectedAdministration()
    {
        if (SelectedAdministration?.Id == _sessionService.SelectedAdministrationId)
        {
            return;
        }

        if (SelectedAdministration is null || SelectedAdministration.Id == 0)
        {
            _sessionService.SelectedAdministrationId = _sessionService.SelectedAdministrationId;
        }

        MainThread.BeginInvokeOnMainThread(() =>
        {
            lock (AdministrationCollection)
            {
                SelectedAdministration = AdministrationCollection.FirstOrDefault(x => x.Id == _sessionService.SelectedAdministrationId);
            }

            if (SelectedAdministration is not null)
            {
                InitialCameraUpdate = CameraUpdateFactory.NewCameraPosition(new CameraPosition(new Position(SelectedAdministration.Location.LatitudeDouble, SelectedAdministration.Location.LongitudeDouble), 4d));
            }
            else
            {
                EquipmentDTO? administration = AdministrationCollection.FirstOrDefault();
                if (administration is not null)
                {
                    InitialCameraUpdate = CameraUpdateFactory.NewCameraPosition(new CameraPosition(new Position(administration.Location.LatitudeDouble, administration.Location.LongitudeDouble), 4d));
                }
            }
        });
    }

    public void OnMapPinsLoaded()
    {
        if (!_mapPinsInitialized)
        {
            _mapPinsInitialized = true;
            SelectedAdministrationChangedEvent?.Invoke(this, SelectedAdministration?.Id ?? 0);
        }
    }

    public ObservableRangeCollection<EquipmentDTO> AdministrationCollection
    {
        get => administrationCollection;
        set
        {
            if (Equals(administrationCollection, value))
            {
                return;
            }

            administrationCollection = value;
            RaisePropertyChanged();
        }
    }

    public ObservableRangeCollection<EquipmentDTO> AdministrationSearchList
    {
        get => administrationSearchList;
        private set
        {
            if (Equals(administrationSearchList, value))
            {
                return;
            }

            administrationSearchList = value;
            RaisePropertyChanged();
        }
    }

    public string AdministrationQueryString
    {
        get => administrationQueryString;
        set
        {
            if (string.Equals(administrationQueryString, value, StringComparison.Ordinal))
            {
                return;
            }

            administrationQueryString = value;
            OnAdministrationQueryStringChanged();
            RaisePropertyChanged();
        }
    }

    public List<EmployeeDTO> Employees
    {
        get => employees;
        private set
        {
            if (Equals(employees, value))
            {
                return;
            }

            employees = value;
            RaisePropertyChanged();
        }
    }

    public void OnAdministrationQueryStringChanged()
    {
        if (!string.IsNullOrEmpty(AdministrationQueryString))
        {
            AddSearchItems(AdministrationQueryString);
        }
        else
        {
            AddSearchItems(string.Empty);
        }
    }

    [RelayCommand]
    private void AdministrationSelected(EquipmentDTO administration)
    {
        SelectedAdministration = administration;
    }

    public EquipmentDTO? SelectedAdministration
    {
        get => selectedAdministration;
        set
        {
            if (Equals(selectedAdministration, value))
            {
                return;
            }

            selectedAdministration = value;
            OnSelectedAdministrationChanged();
            RaisePropertyChanged();
        }
    }

    public event EventHandler<long> SelectedAdministrationChangedEvent;

    public void OnSelectedAdministrationChanged()
    {
        if (SelectedAdministration is not null)
        {
            _sessionService.SelectedAdministrationId = SelectedAdministration.Id;
        }

        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (SelectedAdministration is null)
            {
                SelectedAdministrationTitle = null;
                AdministrationQueryString = string.Empty;
                return;
            }

            SelectedSignalValue = SelectedAdministration?.SignalLabel;
            AdministrationQueryString = IsVehicleNumberVisible ? SelectedAdministration.TitleWithVehicleNumber : SelectedAdministration.Title;
        });

        Task.Run(async () =>
        {
            if (SelectedAdministration?.Location.LatitudeDouble is { } latitude && SelectedAdministration?.Location.LongitudeDouble is { } longitude)
            {
                var (Street, StreetNumber, PostalCode, City, Address, CountryCode) = await LocationService.GetGeocodedAddress(latitude, longitude);
                if (!string.IsNullOrEmpty(Address))
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        SelectedAdministrationAddress = (!string.IsNullOrEmpty(Street) ? $"{Street} {StreetNumber}, " : string.Empty);
                        SelectedAdministrationCityPostalCode = (!string.IsNullOrEmpty(PostalCode) ? $"{PostalCode} " : string.Empty) + $"{City}, {CountryCode}";
                    });
                }
                else
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        SelectedAdministrationAddress = string.Empty;
                        SelectedAdministrationCityPostalCode = string.Empty;
                    });
                }
            }
        }).SafeFireAndForget();

        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (SelectedAdministration is not null)
            {
                SelectedAdministrationTitle = (string.IsNullOrEmpty(SelectedAdministration.EquipmentHeader.SerialNumber) ? SelectedAdministration.Description : SelectedAdministration.EquipmentHeader.SerialNumber) + " " + (IsVehicleNumberVisible ? $"({SelectedAdministration.EquipmentHeader.VehicleNumber})" : string.Empty);

                IsRemainingDrivingTimeActive = SelectedAdministration.DriverDrivingTimeCurrentAndPreviousWeek > 0 || SelectedAdministration.DriverDrivingTimeCurrentWeek > 0 || SelectedAdministration.DriverDrivingTime > 0;
                SelectedDriverName = SelectedAdministration.DriverName;

                if (SelectedAdministration.DriverDrivingTimeCurrentAndPreviousWeek >= 0)
                {
                    int total = 5400 - SelectedAdministration.DriverDrivingTimeCurrentAndPreviousWeek;
                    TimeSpan timeSpan = TimeSpan.FromMinutes(total > 0 ? total : 0);
                    float progress = (90 - SelectedAdministration.DriverDrivingTimeCurrentAndPreviousWeek / 60f) / 90f;
                    LastTwoWeeksProgress = progress > 0 ? progress : 0;
                    LastTwoWeeksColor = GetDrivingTimeColor(LastTwoWeeksProgress);
                    RemainingDrivingHoursLastTwoWeeks = (int)timeSpan.TotalHours;
                    RemainingDrivingMinutesLastTwoWeeks = timeSpan.Minutes;
                }

                if (SelectedAdministration?.DriverDrivingTimeCurrentWeek >= 0)
                {
                    int total = 3360 - SelectedAdministration.DriverDrivingTimeCurrentWeek;
                    TimeSpan timeSpan = TimeSpan.FromMinutes(total > 0 ? total : 0);
                    float progress = (56 - SelectedAdministration.DriverDrivingTimeCurrentWeek / 60f) / 56f;
                    CurrentWeekProgress = progress > 0 ? progress : 0;
                    CurrentWeekColor = GetDrivingTimeColor(CurrentWeekProgress);
                    RemainingDrivingHoursCurrentWeek = (int)timeSpan.TotalHours;
                    RemainingDrivingMinutesCurrentWeek = timeSpan.Minutes;
                }

                if (SelectedAdministration?.DriverDrivingTime >= 0)
                {
                    int total = 540 - SelectedAdministration.DriverDrivingTime;
                    TimeSpan timeSpan = TimeSpan.FromMinutes(total > 0 ? total : 0);
                    float progress = (10 - SelectedAdministration.DriverDrivingTime / 60f) / 10f;
                    TodayProgress = progress > 0 ? progress : 0;
                    TodayColor = GetDrivingTimeColor(TodayProgress);
                    RemainingDrivingHoursToday = (int)timeSpan.TotalHours;
                    RemainingDrivingMinutesToday = timeSpan.Minutes;
                }

                if (SelectedAdministration is not null)
                {
                    SelectedAdministrationChangedEvent?.Invoke(this, SelectedAdministration.Id);
                }
            }
        });
    }

    internal EquipmentDTO? SetEquipment(long equipmentId)
    {
        EquipmentDTO? administration;
        lock (AdministrationCollection)
        {
            administration = AdministrationCollection.FirstOrDefault(x => x.Id == equipmentId);
        }

        if (equipmentId != SelectedAdministration?.Id)
        {
            SelectedAdministration = administration;
        }

        return administration;
    }

    public PointOfInterestDTO SelectedLocation
    {
        get => selectedLocation;
        set
        {
            if (Equals(selectedLocation, value))
            {
                return;
            }

            selectedLocation = value;
            RaisePropertyChanged();
        }
    }

    public List<PointOfInterestDTO> Locations
    {
        get => locations;
        private set
        {
            if (Equals(locations, value))
            {
                return;
            }

            locations = value;
            RaisePropertyChanged();
        }
    }

    internal void SetLocation(long locationId)
    {
        SelectedLocation = Locations.FirstOrDefault(x => x.Id == locationId);
        SelectedAdministration = null;
        if (SelectedLocation is not null)
        {
            // Queued after the title clear that SelectedAdministration = null queues, so it is not wiped.
            MainThread.BeginInvokeOnMainThread(() => SelectedAdministrationTitle = $"{SelectedLocation.Description} ({SelectedLocation.LocationNumber})");
            SelectedAdministrationAddress = SelectedLocation.Address.Address + " " + SelectedLocation.Address.City;
            SelectedAdministrationCityPostalCode = string.Empty;

            IsRemainingDrivingTimeActive = false;
            SelectedDriverName = string.Empty;
        }
        else
        {
            SelectedLocation = null;
        }
    }

    public CameraUpdate InitialCameraUpdate
    {
        get => initialCameraUpdate;
        set
        {
            if (Equals(initialCameraUpdate, value))
            {
                return;
            }

            initialCameraUpdate = value;
            RaisePropertyChanged();
        }
    }

    private void AddSearchItems(string searchQuery)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (!string.IsNullOrEmpty(searchQuery))
            {
                if (AdministrationCollection.Count > 0)
                {
                    AdministrationSearchList.ReplaceRange(AdministrationCollection.Where(x => x.Title.IndexOf(searchQuery, StringComparison.OrdinalIgnoreCase) >= 0 || x.DriverName?.IndexOf(searchQuery, StringComparison.OrdinalIgnoreCase) >= 0 || x.Description?.IndexOf(searchQuery, StringComparison.OrdinalIgnoreCase) >= 0 || x.EquipmentHeader.VehicleNumber.ToString().IndexOf(searchQuery, StringComparison.OrdinalIgnoreCase) >= 0).OrderBy(x => int.Parse(x.EquipmentHeader.EquipmentID)).ToList());
                }
            }
            else if (AdministrationCollection.Count > 0)
            {
                AdministrationSearchList.ReplaceRange(AdministrationCollection.OrderBy(x => x.EngineRunning && x.Latency > 600).ThenByDescending(x => x.EngineRunning).ThenBy(x => x.Latency));
            }

            SetSearchListRowHeight();
        });
    }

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
            RaisePropertyChanged();
        }
    }

    private void SetSearchListRowHeight()
    {
        var noOfItems = AdministrationSearchList.Count;
        SearchListRowHeight = Math.Max(2 * 19, Math.Min(340, noOfItems * (2 * 19))) + 5;
    }

    private void AdministrationSubscribeService_DataReceived(object sender, List<BaseAdministrationDTO> equipments)
    {
        _loadAdministrationsCancellationTokenSource?.Cancel();
        var collectionEmpty = AdministrationCollection.Count == 0;

        Task.Run(async () =>
        {
            await _semaphoreUpdateAdministrations.WaitAsync();

            _initialBatchTimeout ??= Stopwatch.StartNew();

            if (collectionEmpty && equipments?.Count == 1 && _singlePositionUpdates <= 5 && _initialBatchTimeout.Elapsed < TimeSpan.FromSeconds(1))
            {
                if (Employees is null || Employees?.Count > 5)
                {
                    _singlePositionUpdates++;
                    _semaphoreUpdateAdministrations.Release();
                    if (_singlePositionUpdates == 1)
                    {
                        Task.Run(async () =>
                        {
                            await Task.Delay(1000);
                            if (_singlePositionUpdates == 1)
                            {
                                AdministrationSubscribeService_DataReceived(this, equipments);
                            }
                        }).SafeFireAndForget();
                    }

                    _loggingService.LogInformation($"Ignoring {_singlePositionUpdates} single update @ {_initialBatchTimeout.ElapsedMilliseconds} ms");
                    return;
                }
            }

            try
            {
                List<EquipmentDTO> administrations = [];
                if (collectionEmpty && !_initialBatchLoaded)
                {
                    _initialBatchLoaded = true;
                    AdministrationCollection.AddRange(equipments.Select(x => x.ToEquipmentDTO()), NotifyCollectionChangedAction.Add);
                    _loggingService.LogInformation($"Processing first batch of {equipments.Count()} administrations after {_initialBatchTimeout.ElapsedMilliseconds} ms and {_singlePositionUpdates} single updates.");

                    var equipmentsToUpdate = AdministrationCollection;
                    _loadingEmployees.WaitOne(4000);

                    if (Employees != null)
                    {
                        foreach (EmployeeDTO employee in Employees)
                        {
                            equipmentsToUpdate.Where(x => x.DriverId == employee.Id).ToList().ForEach(y => y.DriverName = !string.IsNullOrEmpty(employee.FirstName) ? $"{employee.Name}, {employee.FirstName}" : employee.FullName);
                        }
                    }

                    OnReceivedAdministrationLocation(AdministrationCollection.ToList());
                }
                else
                {
                    foreach (BaseAdministrationDTO equipment in equipments)
                    {
                        if (equipment.Location is null || (equipment.Location?.Latitude == 0 && equipment.Location?.Longitude == 0))
                        {
                            continue;
                        }

                        EquipmentDTO? oldEquipment = AdministrationCollection.FirstOrDefault(x => x.Id == equipment.Id);
                        EquipmentDTO? updatedAdministration = equipment.ToEquipmentDTO();
                        updatedAdministration.SignalLabel = oldEquipment?.SignalLabel;

                        await MainThread.InvokeOnMainThreadAsync(() =>
                        {
                            // Copied on the main thread, where a group choice marks the vehicles.
                            updatedAdministration.IsAdded = oldEquipment?.IsAdded ?? false;
                            lock (AdministrationCollection)
                            {
                                if (oldEquipment is not null && AdministrationCollection.Count > 0)
                                {
                                    int indexOfVehicle = AdministrationCollection.IndexOf(oldEquipment);
                                    AdministrationCollection.RemoveAt(indexOfVehicle);
                                    AdministrationCollection.Insert(indexOfVehicle, updatedAdministration);

                                    // Update driver names
                                    foreach (EquipmentDTO addedEquipment in AdministrationCollection)
                                    {
                                        UpdateDriverName(addedEquipment);
                                    }
                                }
                                else
                                {
                                    UpdateDriverName(updatedAdministration);
                                    AdministrationCollection.Add(updatedAdministration);
                                }
                            }
                        });

                        if (updatedAdministration is not null && updatedAdministration.Id == _sessionService.SelectedAdministrationId)
                        {
                            SelectedAdministration = updatedAdministration;
                        }

                        administrations.Add(updatedAdministration);
                    }

                    OnReceivedAdministrationLocation(administrations.ToList());
                }

                if (AdministrationCollection.Count > 0 && collectionEmpty)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        SelectedAdministration = AdministrationCollection.FirstOrDefault(x => x.Id == _sessionService.SelectedAdministrationId);

                        AdministrationSearchList.AddRange(AdministrationCollection.OrderBy(x => x.EngineRunning && x.Latency > 600).ThenByDescending(x => x.EngineRunning).ThenBy(x => x.Latency), NotifyCollectionChangedAction.Add);

                        SetSearchListRowHeight();
                        InitializeSelectedAdministration();
                        Task.Run(() =>
                        {
                            GroupDTO[] groups = AdministrationCollection.ToArray().GroupBy(x => x.Group.Name).Select(y => y.First().Group).ToArray();
                            for (int i = 0; i < groups.Length; i++)
                            {
                                GroupDTO group = groups[i];

                                if (!GroupCollection.Any(x => x.Id == group.Id) && group.Id != 0)
                                {
                                    GroupCollection.Add(group);
                                }
                            }

                            GroupSelectionCommand.ChangeCanExecute();
                        }).SafeFireAndForget();
                    });
                }
            }
            catch (Exception exception)
            {
                _loggingService.LogError(exception, "Error while processing received administrations.");
            }
            finally
            {
                _semaphoreUpdateAdministrations.Release();
                _singlePositionUpdates = 0;
                _initialBatchTimeout = null;
            }
        }).SafeFireAndForget();

        return;

        void UpdateDriverName(EquipmentDTO administration)
        {
            if (administration.DriverId > 0)
            {
                EmployeeDTO? employee = Employees?.FirstOrDefault(x => x.Id == administration.DriverId);
                if (employee is null)
                {
                    return;
                }

                administration.DriverName = !string.IsNullOrEmpty(employee.FirstName) ? $"{employee.Name}, {employee.FirstName}" : employee.FullName;
            }
        }
    }

    public string SelectedAdministrationTitle
    {
        get => selectedAdministrationTitle;
        set
        {
            if (string.Equals(selectedAdministrationTitle, value, StringComparison.Ordinal))
            {
                return;
            }

            selectedAdministrationTitle = value;
            RaisePropertyChanged();
        }
    }

    public string SelectedDriverName
    {
        get => selectedDriverName;
        set
        {
            if (string.Equals(selectedDriverName, value, StringComparison.Ordinal))
            {
                return;
            }

            selectedDriverName = value;
            RaisePropertyChanged();
        }
    }

    public string SelectedAdministrationAddress
    {
        get => selectedAdministrationAddress;
        private set
        {
            if (string.Equals(selectedAdministrationAddress, value, StringComparison.Ordinal))
            {
                return;
            }

            selectedAdministrationAddress = value;
            RaisePropertyChanged();
        }
    }

    public string SelectedAdministrationCityPostalCode
    {
        get => selectedAdministrationCityPostalCode;
        private set
        {
            if (string.Equals(selectedAdministrationCityPostalCode, value, StringComparison.Ordinal))
            {
                return;
            }

            selectedAdministrationCityPostalCode = value;
            RaisePropertyChanged();
        }
    }

    public bool IsTrafficLayerVisible
    {
        get => isTrafficLayerVisible;
        private set
        {
            if (isTrafficLayerVisible == value)
            {
                return;
            }

            isTrafficLayerVisible = value;
            RaisePropertyChanged();
        }
    }

    public bool IsClusteringEnabled
    {
        get => isClusteringEnabled;
        private set
        {
            if (isClusteringEnabled == value)
            {
                return;
            }

            isClusteringEnabled = value;
            RaisePropertyChanged();
        }
    }

    public bool LocationsVisible
    {
        get => _userPreferences.AreLocationsVisible;
        set
        {
            if (LocationsVisible == value)
            {
                return;
            }

            _userPreferences.AreLocationsVisible = value;
            RaisePropertyChanged();
        }
    }

    public bool ShowPinLabelsByDefault
    {
        get => showPinLabelsByDefault;
        private set
        {
            if (showPinLabelsByDefault == value)
            {
                return;
            }

            showPinLabelsByDefault = value;
            RaisePropertyChanged();
        }
    }

    public bool ShowPinGroupColor
    {
        get => showPinGroupColor;
        private set
        {
            if (showPinGroupColor == value)
            {
                return;
            }

            showPinGroupColor = value;
            RaisePropertyChanged();
        }
    }

    public bool IsTrafficLayerEnabled
    {
        get => _userPreferences.IsTrafficLayerEnabled;
        set
        {
            if (IsTrafficLayerEnabled == value)
            {
                return;
            }

            _userPreferences.IsTrafficLayerEnabled = value;
            RaisePropertyChanged();
        }
    }

    public bool IsVehicleNumberVisible
    {
        get => _userPreferences.IsVehicleNumberVisible;
        set
        {
            if (IsVehicleNumberVisible == value)
            {
                return;
            }

            _userPreferences.IsVehicleNumberVisible = value;
            RaisePropertyChanged();
        }
    }

    public MapType SelectedMapType
    {
        get => (MapType)_userPreferences.SelectedMapType;
        set
        {
            if (SelectedMapType == value)
            {
                return;
            }

            _userPreferences.SelectedMapType = (int)value;
            RaisePropertyChanged();
        }
    }

    public event EventHandler<IList<EquipmentDTO>?>? ReceivedAdministrationLocation;
    private void OnReceivedAdministrationLocation(IList<EquipmentDTO>? administrations) => ReceivedAdministrationLocation?.Invoke(this, administrations);

    public event EventHandler ReceivedLocations;
    private void OnReceivedLocations() => ReceivedLocations?.Invoke(this, EventArgs.Empty);

    public Command GroupSelectionCommand => groupSelectionCommand ??= new Command(ExecuteGroupSelectionCommand, CanExecuteGroupSelectionCommand);

    private bool CanExecuteGroupSelectionCommand(object arg)
    {
        return GroupCollection.Any() && AreMapOptionsVisible;
    }

    private void ExecuteGroupSelectionCommand(object obj)
    {
        if (_isGroupSelectionDialogOpen)
        {
            return;
        }

        _isGroupSelectionDialogOpen = true;
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            var groupList = new List<IListItem>();

            foreach (var item in AdministrationCollection.GroupBy(x => x.Group.Name).Select(y => y.First().Group))
            {
                if (!GroupCollection.Any(x => x.Id == item.Id) && item.Id != 0)
                {
                    GroupCollection.Add(item);
                }

                if (!string.IsNullOrEmpty(item.Name))
                {
                    groupList.Add(new ListItem(item.Id, item.Name, "✓", Color.FromArgb(item.Color), GroupCollection.Any(x => x.Id == item.Id && x.IsSelected)));
                }
            }

            var selectedGroups = await _dialogService.ShowPopupAsync<SelectionListDialogViewModel>((vm) =>
            {
                vm.SetListItems(groupList);
                vm.Title = AppResources.SelectGroup;
                vm.IsMultiSelect = true;
            }) as IEnumerable<IListItem>;

            if (selectedGroups is not null)
            {
                foreach (GroupDTO group in GroupCollection)
                {
                    group.IsSelected = selectedGroups.Any(x => x.Id == group.Id);
                }

                DismissedGroupSelectionEvent?.Invoke(this, EventArgs.Empty);
            }

            _isGroupSelectionDialogOpen = false;
        });
    }

    public event EventHandler? DismissedGroupSelectionEvent;

    public ICommand StartRouteCommand => startRouteCommand ??= new AsyncCommand(ExecuteStartRouteCommand);

    private async Task ExecuteStartRouteCommand()
    {
        LocationDTO? location = SelectedAdministration?.Location != null ? SelectedAdministration?.Location : SelectedLocation?.Location;
        string? title = SelectedAdministration != null ? SelectedAdministration.ToString() : SelectedLocation?.Description;
        if (location != null)
        {
            // check if Google Maps is installed
            if (await Launcher.CanOpenAsync("comgooglemaps://"))
            {
                await Launcher.OpenAsync("comgooglemaps://?daddr=" + location.Latitude.ToString(CultureInfo.InvariantCulture) + "," + location.Longitude.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                var options = new MapLaunchOptions { Name = title, NavigationMode = NavigationMode.Driving };
                double longitude = decimal.ToDouble(location.Longitude);
                await Map.OpenAsync(new Microsoft.Maui.Devices.Sensors.Location(decimal.ToDouble(location.Latitude), longitude), options);
            }
        }
    }

    public ICommand ToggleMapOptionsCommand => toggleMapOptionsCommand ??= new Command(ExecuteToggleMapOptions);

    private void ExecuteToggleMapOptions(object obj)
    {
        AreMapOptionsVisible = !AreMapOptionsVisible;
        GroupSelectionCommand.ChangeCanExecute();
        if (AreMapOptionsVisible)
        {
            ShowMapOptionsCommand.Execute(null);
        }
        else
        {
            FadeMapOptionsCommand.Execute(null);
        }
    }

    public bool AreMapOptionsVisible
    {
        get => areMapOptionsVisible;
        set
        {
            if (areMapOptionsVisible == value)
            {
                return;
            }

            areMapOptionsVisible = value;
            RaisePropertyChanged(nameof(GroupSelectionCommand));
            RaisePropertyChanged(nameof(ToggleMapOptionsCommand));
            RaisePropertyChanged();
        }
    }

    public ICommand ShowMapOptionsCommand
    {
        get => showMapOptionsCommand;
        set
        {
            if (Equals(showMapOptionsCommand, value))
            {
                return;
            }

            showMapOptionsCommand = value;
            RaisePropertyChanged(nameof(ToggleMapOptionsCommand));
            RaisePropertyChanged();
        }
    }

    private static void ExecuteShowMapOptions(object obj)
    {
    }

    public ICommand FadeMapOptionsCommand
    {
        get => fadeMapOptionsCommand;
        set
        {
            if (Equals(fadeMapOptionsCommand, value))
            {
                return;
            }

            fadeMapOptionsCommand = value;
            RaisePropertyChanged(nameof(ToggleMapOptionsCommand));
            RaisePropertyChanged();
        }
    }

    private static void ExecuteFadeMapOptions(object obj)
    {
    }

    public ObservableRangeCollection<GroupDTO> GroupCollection
    {
        get => groupCollection;
        set
        {
            if (Equals(groupCollection, value))
            {
                return;
            }

            groupCollection = value;
            RaisePropertyChanged(nameof(GroupSelectionCommand));
            RaisePropertyChanged(nameof(ToggleMapOptionsCommand));
            RaisePropertyChanged();
        }
    }

    public bool IsRemainingDrivingTimeActive
    {
        get => isRemainingDrivingTimeActive;
        private set
        {
            if (isRemainingDrivingTimeActive == value)
            {
                return;
            }

            isRemainingDrivingTimeActive = value;
            RaisePropertyChanged();
        }
    }

    public float LastTwoWeeksProgress
    {
        get => lastTwoWeeksProgress;
        private set
        {
            if (lastTwoWeeksProgress == value)
            {
                return;
            }

            lastTwoWeeksProgress = value;
            RaisePropertyChanged();
        }
    }

    public float CurrentWeekProgress
    {
        get => currentWeekProgress;
        private set
        {
            if (currentWeekProgress == value)
            {
                return;
            }

            currentWeekProgress = value;
            RaisePropertyChanged();
        }
    }

    public float TodayProgress
    {
        get => todayProgress;
        private set
        {
            if (todayProgress == value)
            {
                return;
            }

            todayProgress = value;
            RaisePropertyChanged();
        }
    }

    public int RemainingDrivingHoursLastTwoWeeks
    {
        get => remainingDrivingHoursLastTwoWeeks;
        private set
        {
            if (remainingDrivingHoursLastTwoWeeks == value)
            {
                return;
            }

            remainingDrivingHoursLastTwoWeeks = value;
            RaisePropertyChanged();
        }
    }

    public int RemainingDrivingMinutesLastTwoWeeks
    {
        get => remainingDrivingMinutesLastTwoWeeks;
        private set
        {
            if (remainingDrivingMinutesLastTwoWeeks == value)
            {
                return;
            }

            remainingDrivingMinutesLastTwoWeeks = value;
            RaisePropertyChanged();
        }
    }

    public int RemainingDrivingHoursCurrentWeek
    {
        get => remainingDrivingHoursCurrentWeek;
        private set
        {
            if (remainingDrivingHoursCurrentWeek == value)
            {
                return;
            }

            remainingDrivingHoursCurrentWeek = value;
            RaisePropertyChanged();
        }
    }

    public int RemainingDrivingMinutesCurrentWeek
    {
        get => remainingDrivingMinutesCurrentWeek;
        private set
        {
            if (remainingDrivingMinutesCurrentWeek == value)
            {
                return;
            }

            remainingDrivingMinutesCurrentWeek = value;
            RaisePropertyChanged();
        }
    }

    public int RemainingDrivingHoursToday
    {
        get => remainingDrivingHoursToday;
        private set
        {
            if (remainingDrivingHoursToday == value)
            {
                return;
            }

            remainingDrivingHoursToday = value;
            RaisePropertyChanged();
        }
    }

    public int RemainingDrivingMinutesToday
    {
        get => remainingDrivingMinutesToday;
        private set
        {
            if (remainingDrivingMinutesToday == value)
            {
                return;
            }

            remainingDrivingMinutesToday = value;
            RaisePropertyChanged();
        }
    }

    public Color GetDrivingTimeColor(float progress)
    {
        if (progress <= 0.3333)
        {
            return Color.FromArgb("#C03221");
        }
        else if (progress <= 0.6666)
        {
            return Color.FromArgb("#FF9933");
        }
        else
        {
            return Color.FromArgb("#16DA88");
        }
    }

    public Color LastTwoWeeksColor
    {
        get => lastTwoWeeksColor;
        private set
        {
            if (Equals(lastTwoWeeksColor, value))
            {
                return;
            }

            lastTwoWeeksColor = value;
            RaisePropertyChanged();
        }
    }

    public Color CurrentWeekColor
    {
        get => currentWeekColor;
        private set
        {
            if (Equals(currentWeekColor, value))
            {
                return;
            }

            currentWeekColor = value;
            RaisePropertyChanged();
        }
    }

    public Color TodayColor
    {
        get => todayColor;
        private set
        {
            if (Equals(todayColor, value))
            {
                return;
            }

            todayColor = value;
            RaisePropertyChanged();
        }
    }

    public string SelectedSignalType
    {
        get => selectedSignalType;
        private set
        {
            if (string.Equals(selectedSignalType, value, StringComparison.Ordinal))
            {
                return;
            }

            selectedSignalType = value;
            RaisePropertyChanged();
        }
    }

    public string SelectedSignalValue
    {
        get => selectedSignalValue;
        private set
        {
            if (string.Equals(selectedSignalValue, value, StringComparison.Ordinal))
            {
                return;
            }

            selectedSignalValue = value;
            RaisePropertyChanged();
        }
    }

    public bool IsImperialSystem
    {
        get => isImperialSystem;
        private set
        {
            if (isImperialSystem == value)
            {
                return;
            }

            isImperialSystem = value;
            RaisePropertyChanged();
        }
    }
}
