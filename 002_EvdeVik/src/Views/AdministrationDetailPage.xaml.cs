/*
 * Shows one vehicle or piece of equipment on a Google map and keeps its marker in step with
 * position updates from the bound view model. Binding a view model subscribes the page to the view
 * model's position events and to the map's camera-idle event, and clearing the binding
 * unsubscribes both. Each position event creates the marker once, then moves, rotates and
 * recentres it. Theme resources and map gestures are set up each time the page appears. The map
 * follows the app's dark or light theme while the page is visible.
 */
using EvdeVik.Models;
using EvdeVik.Services;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using EvdeVik.ApiService.Dto;
using Maui.GoogleMaps;
using Map = Maui.GoogleMaps.Map;
using MapStyle = Maui.GoogleMaps.MapStyle;

namespace EvdeVik.Views;

public partial class AdministrationDetailPage : BaseContentPage
{
    private AdministrationDetailViewModel _viewModel;
    private OnPlatform<string> _fontIconFamilySolid;
    private Color _grayColor;
    private Color _LightPrimaryColor;
    private Maui.GoogleMaps.Pin _administrationPin;

    public AdministrationDetailPage()
    {
        InitializeComponent();
        // After any map property change, once a marker exists, the camera is recentred on it after
        // 300 ms at the current zoom.
        this.AdministrationMap.PropertyChanged += async (sender, e) =>
        {
            if (_administrationPin?.Position is not null)
            {
                await Task.Delay(300);
                MainThread.BeginInvokeOnMainThread(() => AdministrationMap.MoveCamera(
                    CameraUpdateFactory.NewCameraPosition(new CameraPosition(_administrationPin.Position, AdministrationMap.CameraPosition.Zoom))));
            }
        };
    }

    protected override void OnBindingContextChanged()
    {
        // A null binding context detaches both handlers so a closed page stops reacting to the old
        // view model and map.
        if (BindingContext == null)
        {
            AdministrationMap.CameraIdled -= AdministrationMap_CameraIdled;
            if (_viewModel != null)
            {
                _viewModel.PositionUpdated -= _administrationDetailViewModel_PositionUpdated;
                _viewModel = null;
            }
        }
        else if (BindingContext is AdministrationDetailViewModel administrationDetailViewModel)
        {
            _viewModel = administrationDetailViewModel;
            AdministrationMap.CameraIdled += AdministrationMap_CameraIdled;
            _viewModel.PositionUpdated += _administrationDetailViewModel_PositionUpdated;
        }

        base.OnBindingContextChanged();
    }

    /// <summary>
    /// The first event builds and adds the pin; later events only update its angle and position.
    /// </summary>
    private void _administrationDetailViewModel_PositionUpdated(object? sender,
        BaseAdministrationDTO administration)
    {
        // Map and pin changes are marshalled to the main thread.
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            // The page may be closing (its view model or the view model's vehicle already gone) when a position arrives.
            var currentEquipment = _viewModel?.CurrentEquipment;
            if (currentEquipment == null)
                return;
            bool engineRunning = false;
            int angle = 0;
            if (administration is VehicleDTO vehicle)
            {
                // Heading is shown only while the engine runs and latency is at most 600; for
                // example, a latency of 601 makes the pin plain, without an angle.
                engineRunning = vehicle.EngineRunning && vehicle.Latency <= 600;
                angle = vehicle.Angle;
            }

            var icon = FaGlyph.GetVehicleIcon(administration.EquipmentType);

            if (_administrationPin != null)
            {
                // Updates keep the zoom the user chose and move the pin to the view model's
                // current equipment location.
                _administrationPin.HasAngle = engineRunning;
                _administrationPin.Angle = angle;
                _administrationPin.Position =
                    new Position(currentEquipment.Location.LatitudeDouble,
                        currentEquipment.Location.LongitudeDouble);
                await AdministrationMap.MoveCamera(
                    CameraUpdateFactory.NewCameraPosition(
                        new CameraPosition(_administrationPin.Position, AdministrationMap.CameraPosition.Zoom)));
            }
            else
            {
                // The pin colour is chosen only here, at creation, and later engine changes do not
                // recolour it.
                _administrationPin = new Maui.GoogleMaps.Pin
                {
                    Label = currentEquipment.Title,
                    Tag = currentEquipment.Id
                };
                // An anchor of 0.5, 0.5 puts the centre of the icon on the coordinate.
                _administrationPin.Anchor = new Point(0.5, 0.5);
                _administrationPin.HasAngle = engineRunning;
                _administrationPin.Angle = angle;
                // The colour fields are filled in OnAppearing, so they are null until the page has
                // appeared.
                _administrationPin.PinColor = engineRunning ? _LightPrimaryColor : _grayColor;

                // Item1 of the tuple returned for the equipment type is used as the glyph, drawn
                // in white with the solid icon font.
                _administrationPin.FontIcon = new FontImageSource
                {
                    Glyph = icon.Item1,
                    Color = Colors.White,
                    FontFamily = _fontIconFamilySolid
                };
                // A new pin takes its position from the event payload.
                _administrationPin.Position =
                    new Position(administration.Location.LatitudeDouble, administration.Location.LongitudeDouble);
                AdministrationMap.Pins.Add(_administrationPin);
                // The first fix zooms to level 15; later updates keep the current zoom.
                await AdministrationMap.MoveCamera(
                    CameraUpdateFactory.NewCameraPosition(new CameraPosition(_administrationPin.Position, 15)));
                AdministrationMap.SelectedPin = _administrationPin;
            }
        });
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        if (DeviceInfo.Current.Platform == DevicePlatform.Android)
        {
            // On Android the status bar height becomes the bottom margin of the root layout,
            // keeping the other three margins.
            int statusBarHeight = ServiceLocator.Resolve<IPlatformSpecificsService>().GetStatusBarHeight();

            RootLayout.Margin =
                new Thickness(RootLayout.Margin.Left, RootLayout.Margin.Top, RootLayout.Margin.Right,
                    statusBarHeight);
        }
    }

    private void AdministrationMap_CameraIdled(object? sender, CameraIdledEventArgs e)
    {
        // Records the zoom whenever the camera stops, so the view model keeps the user's zoom
        // level.
        _viewModel.ZoomLevel = AdministrationMap.CameraPosition.Zoom;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        Application.Current.Resources.TryGetValue("FaSolid", out var faSolid);
        _fontIconFamilySolid = faSolid as OnPlatform<string>;

        Application.Current.Resources.TryGetValue("LightPrimaryColor", out var lightPrimaryColor);
        // These casts unbox the resources directly, so each of the two colour keys must hold a
        // Color.
        _LightPrimaryColor = (Color) lightPrimaryColor;

        Application.Current.Resources.TryGetValue("Gray", out var gray);
        _grayColor = (Color) gray;


        // Добавляем стандартные жесты
        AdministrationMap.UiSettings.CompassEnabled = true;
        AdministrationMap.UiSettings.TiltGesturesEnabled = true;
        AdministrationMap.UiSettings.ScrollGesturesEnabled = true;
        AdministrationMap.UiSettings.ZoomGesturesEnabled = true;
        AdministrationMap.UiSettings.ZoomControlsEnabled = false;
        AdministrationMap.UiSettings.MyLocationButtonEnabled = false;
        AdministrationMap.UiSettings.MapToolbarEnabled = false;

        // Subscribed on appearing and removed on disappearing, so theme changes only restyle the
        // map while the page is shown.
        Application.Current.RequestedThemeChanged += Application_RequestedThemeChanged;

        // The dark style is applied on appearing too, because a theme change while the page was
        // hidden is not seen.
        if (Application.Current.RequestedTheme == AppTheme.Dark)
        {
            _ = ConfigMapForDark();
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        Application.Current.RequestedThemeChanged -= Application_RequestedThemeChanged;
    }

    private void Application_RequestedThemeChanged(object sender, AppThemeChangedEventArgs args)
    {
        if (Application.Current.RequestedTheme == AppTheme.Dark)
        {
            _ = ConfigMapForDark();
        }
        else
        {
            // A null style returns the map to its default look for the light theme.
            AdministrationMap.MapStyle = null;
        }
    }

    private void ExpandButton_Pressed(object sender, EventArgs e)
    {
        Task.Run(async () =>
        {
        });
    }
}
