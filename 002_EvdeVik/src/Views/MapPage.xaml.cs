/*
 * Drives a vehicle-tracking map page that connects a MapViewModel to a Google map control. It
 * turns view-model events (administration locations, place locations, selection changes, group
 * dismissal) into pin updates and marker selection. While _mapInitialized is false, OnAppearing
 * runs a setup block: it subscribes to events, reads theme resources, configures the map and
 * clusters, attaches a touch effect for dragging the info panel and restyles the map when the app
 * theme changes. On every appearance a background task selects the view model's current
 * administration pin or zooms to the fleet. OnBindingContextChanged must assign _viewModel and the
 * platform service before the page appears or is sized, because those handlers dereference them.
 */
using System.Runtime.CompilerServices;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.CustomControls;
using EvdeVik.Helpers.Effects.TouchEffect;
using EvdeVik.Models;
using EvdeVik.Platforms.Helpers;
using EvdeVik.Services;

using SkiaSharp.Views.Maui.Controls.Compatibility;
using MetroLog;
using System.Threading.Tasks;

using AsyncAwaitBestPractices;
using Maui.GoogleMaps;
using Maui.GoogleMaps.Clustering;
using Map = Maui.GoogleMaps.Map;

namespace EvdeVik.Views;

public partial class MapPage : BaseContentPage
{
    #region Private fields

    /// <summary>
    /// Set by an 'as' cast in OnBindingContextChanged, so it is null when the binding context is
    /// not a MapViewModel; nearly every handler below reads it.
    /// </summary>
    private MapViewModel _viewModel;
    private readonly SemaphoreSlim _semaphoreUpdateAdministrations = new SemaphoreSlim(1, 1);
    /// <summary>
    /// Z-index given by GetMarkerIcon to the active marker so it draws above every other marker.
    /// </summary>
    private const int _maxZIndex = 6;

    /// <summary>
    /// Starts unset. It is set when the map raises MapLoaded, or directly during setup if the map
    /// was already loaded, and reset on logout so it reflects the next load.
    /// </summary>
    private readonly ManualResetEvent _mapLoadedResetEvent = new ManualResetEvent(false);
    /// <summary>
    /// Gates the one-time setup block and the initial camera choice in OnAppearing; logout sets it
    /// back to false.
    /// </summary>
    private bool _mapInitialized;

    private OnPlatform<string> _fontIconFamilySolid;
    private OnPlatform<string> _fontIconFamilyLight;

    private Color _lightPrimaryColor;
    private Color _primaryActionColor;
    private Color _grayColor;
    private Color _accentColor;
    private TouchRoutingEffect _touchEffect;

    /// <summary>
    /// Bottom margin that leaves the info panel partly visible while remaining driving time is
    /// active; the iOS and Android values are currently equal.
    /// </summary>
    private const double _remainingDrivingTimeBottomMarginAndroid = -110;
    private const double _remainingDrivingTimeBottomMarginIos = -110;
    private IPlatformSpecificsService _platformSpecificsService;
    /// <summary>
    /// Debounces theme changes: each new RequestedThemeChanged cancels the restyle still pending
    /// from the previous one.
    /// </summary>
    private CancellationTokenSource _requestedThemeChangeCancellationTokenSource;
    

    /// <summary>
    /// Read from the platform service on each size allocation and used as the top offset of the
    /// search bar and the controls below it.
    /// </summary>
    private int _statusBarHeight;
    private bool _mapPageIsActive;
    /// <summary>
    /// Touch location captured on Pressed; each Moved event measures its vertical delta from this
    /// point, not from the previous move.
    /// </summary>
    private Point _initialPosition;
    private bool _isDraggingInfoBox;
    private bool _ignoreFocusChangeSearchEntry;

    #endregion

    #region Public constructors

    public MapPage()
	{
		// DataTemplate with a factory calls CreateEquipmentItemTemplate once for each list item it
		// materialises.
		InitializeComponent();
        AdministrationSearchList.ItemTemplate = new DataTemplate(CreateEquipmentItemTemplate);
    }

    /// <summary>
    /// Copies the view model's clustering and label flags onto the map. Both cluster kinds need at
    /// least 4 pins to form a cluster and stop clustering above zoom 16.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (BindingContext != null)
        {
            _viewModel = BindingContext as MapViewModel;
            _platformSpecificsService = ServiceLocator.Resolve<IPlatformSpecificsService>();

            TrackingMap.IsClusteringEnabled = _viewModel.IsClusteringEnabled;
            TrackingMap.ShowLabelsByDefault = _viewModel.ShowPinLabelsByDefault;
            TrackingMap.GenericClusterOptions.SetAlwaysShowLabels(_viewModel.ShowPinLabelsByDefault);

            TrackingMap.GenericClusterOptions.SetMinimumClusterSize(4);
            TrackingMap.GenericClusterOptions.SetMaximumClusterZoom(16);
            TrackingMap.LocationClusterOptions.SetMinimumClusterSize(4);
            TrackingMap.LocationClusterOptions.SetMaximumClusterZoom(16);
        }
    }
    #endregion

    #region Protected methods

    /// <summary>
    /// Clears the active flag before the base call, mirroring OnAppearing, which sets it after its
    /// base call.
    /// </summary>
    protected override void OnDisappearing()
    {
        _mapPageIsActive = false;
        base.OnDisappearing();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        _mapPageIsActive = true;
        //Do this only first time on appearing. Plus also initialize on appearing
        //Impossible to initialize Map Control on Constructor - Google MAPS will crash
        if (!_mapInitialized)
        {
            // Subscribed only inside the setup block, so these handlers are attached again each
            // time logout resets _mapInitialized.
            _viewModel.ReceivedAdministrationLocation += MapViewModel_ReceivedAdministrationLocation;
            _viewModel.DismissedGroupSelectionEvent += MapViewModel_DismissedGroupSelectionEvent;
            _viewModel.SelectedAdministrationChangedEvent += MapViewModel_SelectedAdministrationChangedEvent;
            _viewModel.ReceivedLocations += MapViewModel_ReceivedLocations;
            ServiceLocator.Resolve<ISessionService>().LoggingOut += SessionService_LoggingOut;

            Application.Current.Resources.TryGetValue("FaSolid", out var faSolid);
            _fontIconFamilySolid = faSolid as OnPlatform<string>;

            Application.Current.Resources.TryGetValue("FaLight", out var faLight);
            _fontIconFamilyLight = faLight as OnPlatform<string>;

            // The direct (Color) casts throw if a resource exists but holds another type.
            Application.Current.Resources.TryGetValue("PrimaryActionColor", out var primaryActionColor);
            _primaryActionColor = (Color)primaryActionColor;

            Application.Current.Resources.TryGetValue("LightPrimaryColor", out var primaryColor);
            _lightPrimaryColor = (Color)primaryColor;

            Application.Current.Resources.TryGetValue("Gray", out var gray);
            _grayColor = (Color)gray;

            Application.Current.Resources.TryGetValue("AccentColor", out var accentColor);
            _accentColor = (Color)accentColor;

            TrackingMap.SelectedPinChanged         += TrackingMap_SelectedPinChanged;
            TrackingMap.MapClicked                 += TrackingMap_MapClicked;
            TrackingMap.ClusterClicked             += MapOnClusterClicked;

            TrackingMap.UiSettings.ZoomControlsEnabled       = false;
            TrackingMap.UiSettings.MyLocationButtonEnabled   = false;
            TrackingMap.UiSettings.RotateGesturesEnabled     = false;
            // Bucketed clusters: vehicle (generic) clusters use the primary action color, location
            // clusters use the accent color.
            TrackingMap.GenericClusterOptions.EnableBuckets  = true;
            TrackingMap.GenericClusterOptions.SetAllBucketColors(_primaryActionColor);
            TrackingMap.LocationClusterOptions.EnableBuckets = true;
            TrackingMap.LocationClusterOptions.SetAllBucketColors(_accentColor);

            TrackingMap.MapLoaded                 += TrackingMap_MapLoaded;
            // Traffic is drawn only when the layer is both enabled and visible in the view model.
            TrackingMap.IsTrafficEnabled           = _viewModel.IsTrafficLayerEnabled && _viewModel.IsTrafficLayerVisible;

            // If the map finished loading before MapLoaded was subscribed, that event will not
            // fire again, so the reset event is set here.
            if (TrackingMap.IsMapLoaded)
            {
                _mapLoadedResetEvent.Set();
            }

            // Null guard keeps a second touch effect from being added when the setup block runs
            // again after logout.
            if (_touchEffect == null)
            {
                _touchEffect = new TouchRoutingEffect();
                _touchEffect.TouchAction += OnTouchEffectAction;
                InfoPanel.Effects.Add(_touchEffect);
            }

            // The theme may be reported several times during a switch; only the last change within
            // one second applies a style.
            Application.Current.RequestedThemeChanged += (s, a) =>
            {
                if (_requestedThemeChangeCancellationTokenSource != null)
                {
                    _requestedThemeChangeCancellationTokenSource.Cancel();
                }

                _requestedThemeChangeCancellationTokenSource = new CancellationTokenSource();

                var cancellationToken = _requestedThemeChangeCancellationTokenSource.Token;

                Task.Run(async () =>
                {
                    // the callback may happen more than once while changing between themes
                    // we add a little delay to be sure we set the desired style
                    await Task.Delay(1000, cancellationToken);

                    // Task.Delay throws when cancelled during the wait; this check covers a
                    // cancellation that lands just as the delay ends.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    // Map style is a UI property, so it is applied on the main thread: dark theme
                    // loads the dark style, anything else clears it back to the default.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        if (Application.Current.RequestedTheme == AppTheme.Dark)
                        {
                            LoadMapDarkStyle();
                            return;
                        }

                        // null is for default
                        TrackingMap.MapStyle = null;
                    });

                }, cancellationToken);
            };

            // Applies the dark style right away when the app already starts in dark theme, since
            // the handler only reacts to later changes.
            if (Application.Current.RequestedTheme == AppTheme.Dark)
            {
                LoadMapDarkStyle();
            }

            AdministrationSearchList.IsVisible = false;
            SearchList.IsVisible = false;
        }

        // Runs off the UI thread on every appearance; map updates inside it are marshalled back
        // with MainThread calls.
        Task.Run(async () =>
        {
            _viewModel.InitializeSelectedAdministration();

            if (!_mapInitialized)
            {
                Pin selectedPin = null;
                if (_viewModel.SelectedAdministration != null)
                {
                    // Pins are matched by their Tag, which holds the administration id as a boxed
                    // long.
                    selectedPin = TrackingMap.Pins.FirstOrDefault(x =>(long)x.Tag == _viewModel.SelectedAdministration.Id);
                }

                // Initial camera at zoom 12 is centred on the selected administration's pin,
                // otherwise on the first pin; with no pins it stays unchanged.
                if (selectedPin != null)
                {
                    TrackingMap.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(selectedPin.Position, 12);
                }
                else if (TrackingMap.Pins.Any() == true)
                {
                    TrackingMap.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(TrackingMap.Pins.FirstOrDefault().Position, 12);
                }
            }

            // Short pause before selecting a marker, giving the map time to apply the initial
            // camera.
            await Task.Delay(300);

            // A different pin already selected on the map means the camera must move, so zoom is
            // requested; otherwise the matching pin is reselected without moving the camera. With
            // no administrations or no selection the view zooms to the whole fleet.
            if (_viewModel.AdministrationCollection.Count() > 0 && _viewModel.SelectedAdministration != null)
            {
                if (TrackingMap.SelectedPin != null && (long)TrackingMap.SelectedPin.Tag != _viewModel.SelectedAdministration.Id)
                {
                    await MainThread.InvokeOnMainThreadAsync(() => SelectMarker(TrackingMap.Pins.FirstOrDefault(x => (long)x.Tag == _viewModel.SelectedAdministration.Id), zoom: true));
                }
                else
                {
                    await MainThread.InvokeOnMainThreadAsync(() => SelectMarker(TrackingMap.Pins.FirstOrDefault(x => (long)x.Tag == _viewModel.SelectedAdministration.Id), zoom: false));
                }
            }
            else
            {
                OnZoomToFleetPressed(this, new EventArgs());
            }

            // Clears search focus so the keyboard does not stay open after returning to the page.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                SearchBarEntry.Unfocus();
                TrackingMap.Focus();
            });
        });
    }

    private void MapViewModel_ReceivedLocations(object sender, EventArgs e)
    {
        ToggleLocations();
    }

    private void TrackingMap_MapLoaded(object sender, EventArgs e)
    {
        _mapLoadedResetEvent.Set();
    }
    
    /// <summary>
    /// Runs on the main thread because it touches the map's pin collection. Resetting the flag and
    /// the event makes the next appearance repeat setup and wait for a fresh map load.
    /// </summary>
    private void SessionService_LoggingOut(object sender, EventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            TrackingMap.Pins.Clear();
            _mapInitialized = false;
            _mapLoadedResetEvent.Reset();
        });
    }

    private void OnTouchEffectAction(object sender, TouchActionEventArgs args)
    {
        switch (args.Type)
        {
            case TouchActionType.Pressed:
                TouchRoutingEffect touchEffect = (TouchRoutingEffect)InfoPanel.Effects.FirstOrDefault(e => e is TouchRoutingEffect);
                // Capture keeps routing move events to the panel even when the finger leaves it.
                touchEffect.Capture = true;
                _initialPosition = args.Location;
                _isDraggingInfoBox = true;
                break;
            case TouchActionType.Moved:
                if (_isDraggingInfoBox)
                {
                    // A positive delta means dragging downward, which lowers Margin.Bottom and
                    // pushes the panel off-screen.
                    double deltaY = args.Location.Y - _initialPosition.Y;

                    // Clamps to the range 0 (fully shown) to -Height (fully hidden). Example:
                    // Height 300, bottom -50, deltaY 20 gives -70; deltaY 400 would give -450,
                    // clamped to -300.
                    if (InfoPanel.Margin.Bottom - deltaY > 0)
                    {
                        InfoPanel.Margin = new Thickness(0, 0, 0, 0);
                        return;
                    }

                    if (InfoPanel.Margin.Bottom - deltaY < -InfoPanel.Height)
                    {
                        InfoPanel.Margin = new Thickness(0, 0, 0, -InfoPanel.Height);
                        return;
                    }

                    InfoPanel.Margin = new Thickness(0, 0, 0, InfoPanel.Margin.Bottom - deltaY);
                }
                break;
            case TouchActionType.Released:
                // On release the panel snaps to one of its resting positions.
                SetInfoPanelMargin(false);
                _isDraggingInfoBox = false;
                break;
        }
    }
    
    private void SetInfoPanelMargin(bool initialShow)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Initial show places the panel directly and returns before the map padding is
            // updated.
            if (initialShow)
            {
                if (_viewModel.IsRemainingDrivingTimeActive == true)
                {
                    InfoPanel.Margin = new Thickness(0, 0, 0, (DeviceInfo.Current.Platform == DevicePlatform.iOS ? _remainingDrivingTimeBottomMarginIos : _remainingDrivingTimeBottomMarginAndroid));
                }
                else
                {
                    InfoPanel.Margin = new Thickness(0, 0, 0, 0);
                }
                return;
            }

            // Snap rules: with driving time active, a margin between -160 and -30 snaps to -110;
            // above -30 snaps fully open; anything else collapses. Example: Height 300, bottom
            // -200, no driving time gives -(300-23) = -277, leaving 23 units visible.
            if (_viewModel.IsRemainingDrivingTimeActive == true
                && InfoPanel.Margin.Bottom < -30
                && InfoPanel.Margin.Bottom > -160)
            {
                InfoPanel.Margin = new Thickness(0, 0, 0, (DeviceInfo.Current.Platform == DevicePlatform.iOS ? _remainingDrivingTimeBottomMarginIos : _remainingDrivingTimeBottomMarginAndroid));
            }
            else if (InfoPanel.Margin.Bottom > -30)
            {
                InfoPanel.Margin = new Thickness(0, 0, 0, 0);
            }
            else
            {
                InfoPanel.Margin = new Thickness(0, 0, 0, -(InfoPanel.Height - 23));
            }

            // Map bottom padding copies the panel's resulting bottom margin.
            TrackingMap.Padding = new Thickness(0, 0, 0, InfoPanel.Margin.Bottom);
        });
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // Search bar sits right below the status bar, the search list 30 units lower and the
        // floating options 60 units lower; other margins are kept.
        _statusBarHeight = _platformSpecificsService.GetStatusBarHeight();

        SearchBar.Margin          = new Thickness(SearchBar.Margin.Left, _statusBarHeight, SearchBar.Margin.Right, SearchBar.Margin.Bottom);
        SearchList.Margin         = new Thickness(SearchList.Margin.Left, _statusBarHeight + 30, SearchList.Margin.Right, SearchList.Margin.Bottom);
        FloatingMapOptions.Margin = new Thickness(FloatingMapOptions.Margin.Left, _statusBarHeight + 60, FloatingMapOptions.Margin.Right, FloatingMapOptions.Margin.Bottom);
    }

    #endregion

    #region Private methods

    private void MapViewModel_SelectedAdministrationChangedEvent(object sender, long selectedAdministrationId)
    {
        // An id of 0 is ignored. Otherwise the matching pin is selected with a vehicle zoom unless
        // it is already selected, and the panel is shown in its initial position either way.
        if (selectedAdministrationId != default(long))
        {
            if (TrackingMap.SelectedPin?.Tag == null || (long)TrackingMap.SelectedPin?.Tag != selectedAdministrationId)
            {
                Pin selectedPin = TrackingMap.Pins.FirstOrDefault(x => (long)x.Tag == selectedAdministrationId);
                SelectMarker(selectedPin, zoom: true, zoomToVehicle: true);
            }

            InfoPanel.IsVisible = true;
            SetInfoPanelMargin(true);
        } 
    }

    /// <summary>
    /// Tapping empty map clears the selection in the view model and on the map, hides the panel and
    /// dismisses the keyboard.
    /// </summary>
    private void TrackingMap_MapClicked(object sender, MapClickedEventArgs e)
    {
        _viewModel.SelectedAdministration = null;
        _viewModel.SelectedAdministrationTitle = null;
        TrackingMap.SelectedPin = null;

        InfoPanel.IsVisible   = false;

        SearchBarEntry.Unfocus();
        KeyboardHelper.HideKeyboard();
    }

    private void TrackingMap_SelectedPinChanged(object sender, SelectedPinChangedEventArgs e)
    {
        SelectMarker(e.SelectedPin, zoom: false);
    }

    private void SelectMarker(Pin selectedPin, bool zoom, bool zoomToVehicle = false)
    {
        if (selectedPin != null)
        {
            // Generic pins are equipment: the view model loads that equipment and the camera moves
            // only when zoom is requested.
            if (selectedPin.Type == PinType.Generic)
            {
                _viewModel.SetEquipment((long)selectedPin.Tag);

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (!zoom)
                    {
                        return;
                    }

                    // With the panel open and no vehicle zoom requested, the camera centres 0.005
                    // degrees north of the pin so the pin shows above the panel. Example: pin
                    // latitude 52.000 gives a camera at 52.005, zoom 12.
                    if (InfoPanel.Margin.Bottom > -30 && !zoomToVehicle)
                    {
                        TrackingMap.AnimateCamera(CameraUpdateFactory.NewPositionZoom(new Position(selectedPin.Position.Latitude + 0.005, selectedPin.Position.Longitude), 12));
                        return;
                    }
                    TrackingMap.AnimateCamera(CameraUpdateFactory.NewPositionZoom(selectedPin.Position, 12));
                });
            }
            else if (selectedPin.Type == PinType.Place)
            {
                // Place pins load the location into the view model and show the panel, without
                // moving the camera.
                _viewModel.SetLocation((long)selectedPin.Tag);

                InfoPanel.IsVisible = true;
            }
        }
        else
        {
            // With no pin and no selected administration, the camera animates back to the initial
            // camera position and zoom after 50 ms.
            if (selectedPin == null && _viewModel.SelectedAdministration == null)
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await Task.Delay(50);
                    TrackingMap.AnimateCamera(CameraUpdateFactory.NewPositionZoom(TrackingMap.InitialCameraUpdate.Position, TrackingMap.InitialCameraUpdate.Zoom));
                });
            }
        }
    }

    private void MapViewModel_DismissedGroupSelectionEvent(object sender, EventArgs e)
    {
        UpdateSelectedAdministrations();
    }

    private void MapOnClusterClicked(object sender, ClusterClickedEventArgs e)
    {
        // Null pins are skipped; an empty cluster leaves the camera unchanged.
        var positions = e.Pins.Where(x => x != null).Select(x => x.Position).ToArray();

        if (positions.Count() == 0)
        {
            return;
        }

        var bounds = Maui.GoogleMaps.Bounds.FromPositions(positions);
        // The camera fits all cluster pins with 100 units of padding; any exception from the move
        // is swallowed so a failed camera move does not crash the page.
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            // In order to avoid null reference exception we wait some time
            await Task.Delay(100);

            try
            {
                await TrackingMap.MoveCamera(CameraUpdateFactory.NewBounds(bounds, 100));
            }
            catch (Exception)
            {
                // ignored
            }
        });
    }

    private void MapViewModel_ReceivedAdministrationLocation(object sender, IEnumerable<EquipmentDTO> administrations)
    {
        // The returned task is discarded, so this handler returns before the pins are updated.
        _ = UpdatePins(administrations);
    }

    /// <summary>
    /// Icon, Z-Index
    /// </summary>
    private (string Icon, int ZIndex) GetMarkerIcon(long equipmentType, int angle, bool isActive)
    {
        // Icon and default z-index come from FaGlyph by equipment type; an active marker instead
        // gets _maxZIndex so it sits on top.
        var marker = FaGlyph.GetVehicleIcon(equipmentType);

        return (Icon: marker.Icon, ZIndex: isActive == true ? _maxZIndex : marker.ZIndex);
    }

    #endregion
}
