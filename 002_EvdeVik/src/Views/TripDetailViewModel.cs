/*
 * Loads one trip into the detail page and sets up its editing state. Setting TripId starts a
 * background load. The trip is fetched, the map camera moves to its first point, speeds and event
 * icons are prepared, the user's rights are checked, and the editor properties are filled on the
 * main thread. Only after that is a clone kept as the baseline for detecting unsaved changes, and
 * from then on Trip's own property changes re-evaluate the save button. Logging out resets the
 * page so that a later session starts empty.
 */
namespace EvdeVik.Views;
using System.Collections.Concurrent;
using System.ComponentModel;
using AsyncAwaitBestPractices;
using EvdeVik.Services;
using EvdeVik.Views.Dialogs;
using Resx;
using System.Threading;
using EvdeVik.ApiService.Dto;
using EvdeVik.Models;
using EvdeVik.ApiService;
using Helpers;
using Helpers.Behaviors;
using Helpers.Extensions;
using FreshMvvm.Maui;
using AsyncAwaitBestPractices.MVVM;
using Polly;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Graphics;
using Maui.GoogleMaps;
using CommunityToolkit.Maui.Storage;

public partial class TripDetailViewModel : BaseViewModel
{
    private readonly IApiManager _apiManager;
    private readonly IAuthorizationService _authorizationManager;
    private readonly ISessionService _sessionService;
    private readonly IDialogService _dialogService;
    private readonly ISignalsSubscribeService _signalsSubscribeService;
    private readonly INavigationService _navigationService;
    private readonly ILogger<TripDetailViewModel> _loggingService;
    /// <summary>
    /// Signalled by CanNavigateAway when a call arrives while _isNavigatingBack is set.
    /// </summary>
    private readonly AutoResetEvent _allowBackNavigationResetEvent = new(false);
    /// <summary>
    /// Snapshot of Trip as loaded, or as last saved, that save and cancel compare against; null
    /// until loading finishes.
    /// </summary>
    private RideDTO _tripClone;
    private bool _isNavigatingBack;

    public TripDetailViewModel(
        IApiManager apiManager,
        IAuthorizationService authorizationManager,
        ISessionService session,
        IDialogService dialogService,
        ISignalsSubscribeService signalsSubscribeService,
        INavigationService navigationService,
        ILogger<TripDetailViewModel> loggingService)
    {
        _signalsSubscribeService = signalsSubscribeService;
        _apiManager = apiManager;
        _authorizationManager = authorizationManager;
        _sessionService = session;
        _dialogService = dialogService;
        _sessionService.LoggingOut += _sessionService_LoggingOut;
        _navigationService = navigationService;
        _loggingService = loggingService;

        // Fixed starting view at zoom 5, replaced by the trip's first point once the trip has
        // loaded.
        InitialCameraUpdate = CameraUpdateFactory.NewCameraPosition(new CameraPosition(new Position(52.474446, 6.069743), 5.0));
    }

    private void _sessionService_LoggingOut(object sender, EventArgs e)
    {
        // Unsubscribes first, so the handler runs once per view model; resetting TripId to 0 logs
        // but does not start a load.
        _sessionService.LoggingOut -= _sessionService_LoggingOut;
        TripId = 0;
        DriverSearchItems.Clear();
        IsInitialized = false;
    }

    private long _tripId;

    public long TripId
    {
        get { return _tripId; }
        set
        {
            if (_tripId == value)
            {
                return;
            }
            
            _tripId = value;
            OnTripIdChanged();

            RaisePropertyChanged(nameof(TripId));
        }
    }

    private CameraUpdate _initialCameraUpdate;

    public CameraUpdate InitialCameraUpdate
    {
        get { return _initialCameraUpdate; }
        set
        {
            if (Equals(_initialCameraUpdate, value))
            {
                return;
            }

            _initialCameraUpdate = value;

            RaisePropertyChanged(nameof(InitialCameraUpdate));
        }
    }

    public void OnTripIdChanged()
    {
        _loggingService.LogInformation($"Trip detail opened, {TripId}");

        // A zero id, as set on logout, loads nothing.
        if (TripId == 0)
        {
            return;
        }

        Task.Run(async () =>
        {
            Trip = await _apiManager.GetTrip(TripId, true);

            // A failed fetch leaves the page without a snapshot, so SaveCommand stays disabled.
            if (Trip == null) return;

            var point = Trip.Points?.FirstOrDefault();

            if (point != null)
            {
                InitialCameraUpdate = CameraUpdateFactory.NewCameraPosition(new CameraPosition(new Position(point.Lat, point.Lon), 5.0));
            }

            LoadSpeedRoute();

            try
            {
                // The equipment icon is fetched in the background, and only when the user may view
                // that equipment's administration.
                var hasEquipmentRight = await _authorizationManager.AuthorizeAction(AuthorizationActionRight.Administration_View, Trip.EquipmentId);

                if (hasEquipmentRight)
                {
                    Task.Run(async () => await GetEquipmentIcon()).SafeFireAndForget();
                }

                var tripActionEdit = await _authorizationManager.AuthorizeAction(AuthorizationActionRight.Trip_Edit, Trip.Id);

                // The result of the Trip_Edit check is passed in, and there it is combined with
                // the same check plus the address rule.
                await LoadRightsAndProperties(tripActionEdit);
            }
            catch (Exception ex)
            {
                _loggingService.LogError(ex, "Authorization check error");
            }

            // Subscribed and cloned only after the editor properties are filled, so the values
            // they write back into Trip during loading become part of the baseline; this also runs
            // when an authorization check throws.
            Trip.PropertyChanged += Trip_PropertyChanged;
            _tripClone = (RideDTO)Trip.Clone();
        }).SafeFireAndForget();
    }

    private void LoadSpeedRoute()
    {
        Task.Run(async () =>
        {
            // Decoding is skipped when there is no encoded speed, which leaves RouteSpeeds null.
            if (!string.IsNullOrEmpty(Trip.EncodedSpeed))
            {
                RouteSpeeds = ConvertExtensions.DecodeLine(Trip.EncodedSpeed, false);
            }

            if (Trip.Events != null && Trip.Events.Any())
            {
                foreach (var ev in Trip.Events)
                {
                    SetIconForEvent(ev);
                }
            }

            var signalProgressDatas = await _signalsSubscribeService.GetSignalDefinitions();
            // Picks the single definition with Id -1 and the speed unit; when none matches,
            // SpeedColorRanges becomes null.
            SpeedColorRanges = signalProgressDatas.SingleOrDefault(x => x.SignalDefinition.Id == -1 && x.SignalDefinition.StandardUnit == SensorUnit.speed)
                                                                                                     ?.SignalColorRanges;
            // LoadedSpeedDefinitions is raised only when speeds were decoded, even if no colour
            // ranges were found.
            if (RouteSpeeds != null)
            {
                OnLoadedSpeedDefinitions();
            }
        }).SafeFireAndForget();
    }

    private async Task LoadRightsAndProperties(bool tripActionEdit)
    {
        var canEditTripType = await _authorizationManager.AuthorizeAction(AuthorizationActionRight.Trip_EditCharacteristics, Trip.Id);
        var canEditTrip = await _authorizationManager.AuthorizeAction(AuthorizationActionRight.Trip_Edit, Trip.Id);
        // Editing the trip also needs a non-empty ToAddress, and every flag below except
        // CanEditTripType is ANDed with this result.
        canEditTrip = canEditTrip && !string.IsNullOrEmpty(Trip.ToAddress);
        var canEditTripFromTo = await _authorizationManager.AuthorizeAction(AuthorizationActionRight.Trip_EditLocations, Trip.Id);
        var canEditDriver = await _authorizationManager.AuthorizeAction(AuthorizationActionRight.Trip_EditDriver, Trip.Id);
        var canEditMileage = await _authorizationManager.AuthorizeAction(AuthorizationActionRight.Trip_EditMileage, Trip.Id);
        var canEditDateTime = await _authorizationManager.AuthorizeAction(AuthorizationActionRight.Trip_EditTimes, Trip.Id);

        var tripTypes = await _apiManager.GetTripTypes();

        await MainThread.InvokeOnMainThreadAsync(() =>
        {
            CanEditTrip = canEditTrip && tripActionEdit;
            CanEditTripType = canEditTripType;
            // For example, with Trip_Edit granted and a ToAddress present but no
            // EditCharacteristics right, CanEditTripType and CanEditTripKind are both false, while
            // CanEditDriver follows Trip_EditDriver alone.
            CanEditTripKind = canEditTripType && canEditTrip;
            CanEditTripFromTo = canEditTripFromTo && canEditTrip;
            CanEditDriver = canEditDriver && canEditTrip;
            // Mileage stays locked on a trip with fixed mileage, and the detour only opens for
            // non-business trips.
            CanEditMileage = !Trip.FixedMileage && canEditMileage && canEditTrip;
            CanEditDateTime = canEditDateTime && canEditTrip;
            CanEditPrivateDetour = Trip.RideType != RideTypeDTO.Business && canEditTrip;

            if (Trip.DriverId > 0)
            {
                // Setting the driver runs OnSelectedDriverChanged, which writes the same id and
                // name back into Trip.
                SelectedDriver = new UserDTO() { Id = Trip.DriverId, FullName = Trip.DriverName };
            }

            // The None entry with Id 0 goes in first so that a trip without a type, with
            // TripTypeId 0, still finds a selection.
            TripTypes.Add(new TripTypeDTO() { Id = 0, Description = AppResources.None });

            if (tripTypes != null) TripTypes.AddRange(tripTypes);

            SelectedTripType = TripTypes.SingleOrDefault(x => x.Id == Trip.TripTypeId);

            PrivateDetourKm = Trip.PrivateDetourKm;
            TotalDistance = Trip.Distance;

            if (Trip.To.DateTime != null)
            {
                // Each date setter runs before its time setter; the date handler reuses Trip's
                // stored time, so filling the pickers rewrites Trip with the values it already
                // had.
                EndDate = Trip.To.DateTime.Value;
                EndTime = Trip.To.DateTime.Value.TimeOfDay;
            }

            if (Trip.From.DateTime != null)
            {
                StartDate = Trip.From.DateTime.Value;
                StartTime = Trip.From.DateTime.Value.TimeOfDay;
            }

            // Matches Trip.RideType, so OnSelectedTripKindChanged returns without calling the API.
            SelectedTripKind = (int)Trip.RideType;

            var tripkinds = new List<string>();
            var rideTypes = Enum.GetNames(typeof(RideTypeDTO));

            foreach (var tripkind in rideTypes)
            {
                // Each enum name is used as a resource key for its displayed text.
                tripkinds.Add(AppResources.ResourceManager.GetString(tripkind));
            }

            TripKindOptions = new(tripkinds);
        });
    }

    private void Trip_PropertyChanged(object sender, PropertyChangedEventArgs e) => SaveCommand.RaiseCanExecuteChanged();

    public event EventHandler<string> AddedComment;
    public event EventHandler LoadedSpeedDefinitions;

    private void OnLoadedSpeedDefinitions()
    {
        IsSpeedDefLoaded = true;

        LoadedSpeedDefinitions?.Invoke(this, new EventArgs());
    }

    private bool _isLoadedSpeedDef;

    public bool IsSpeedDefLoaded
    {
        get { return _isLoadedSpeedDef; }
        set
        {
            if (_isLoadedSpeedDef == value)
            {
                return;
            }
            
            _isLoadedSpeedDef = value;
            
            RaisePropertyChanged(nameof(IsSpeedDefLoaded));
        }
    }

    private EcoEventDTO SetIconForEvent(EcoEventDTO ev)
    {
        // Sets the glyph and colour on the event in place and returns the same instance;
        // HarshTurning is also rotated by 35, and any other type gets a question mark in dark
        // grey.
        switch (ev.Type)
        {
            case EcoEventTypeDTO.HarshAcceleration:
                ev.FontIcon = "\uF709";
                ev.IconColor = Color.FromArgb("FD6A02");
                break;
            case EcoEventTypeDTO.HarshBraking:
                ev.FontIcon = "\uE0C7";
                ev.IconColor = Color.FromArgb("C42C3E");
                break;
            case EcoEventTypeDTO.HarshTurning:
                ev.FontIcon = "\uF622";
                ev.IconColor = Color.FromArgb("FD6A02");
                ev.Rotation = 35;
                break;
            case EcoEventTypeDTO.Overspeeding:
                ev.FontIcon = "\uE02E";
                ev.IconColor = Color.FromArgb("C42C3E");
                break;
            case EcoEventTypeDTO.HighEngineSpeed:
                ev.FontIcon = "\uF625";
                ev.IconColor = Color.FromArgb("FFCF0F");
                break;
            case EcoEventTypeDTO.StandingStill:
                ev.FontIcon = "⏸";
                ev.IconColor = Color.FromArgb("223A5E");
                break;
            default:
                ev.FontIcon = "?";
                ev.IconColor = Colors.DarkGray;
                break;
        }

        return ev;
    }
}
