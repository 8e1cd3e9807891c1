// Stand-in for Maui.GoogleMaps on net10.0: the map as a plain MAUI view with no tiles. It holds pins, polylines, circles,
// map type, style and traffic flag; camera calls set the camera position and visible region (Web-Mercator arithmetic on
// the view's size) and raise CameraIdled; MapLoaded is raised when the view is loaded; SendPinClicked and SendMapClicked
// stand for a tap on a pin or on the map. Not the package's code.
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Maui.GoogleMaps;

public class Map : View
{
    // Size used for camera arithmetic while the view has not been laid out (no screen here).
    const double DefaultWidth = 360, DefaultHeight = 640;

    public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);

    public static readonly BindableProperty IsTrafficEnabledProperty = BindableProperty.Create(nameof(IsTrafficEnabled), typeof(bool), typeof(Map), false);

    public static readonly BindableProperty MapStyleProperty = BindableProperty.Create(nameof(MapStyle), typeof(MapStyle), typeof(Map));

    public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Map), default(Thickness));

    public static readonly BindableProperty SelectedPinProperty = BindableProperty.Create(nameof(SelectedPin), typeof(Pin), typeof(Map), null,
        BindingMode.TwoWay, propertyChanged: (b, _, n) => ((Map)b).SelectedPinChanged?.Invoke(b, new SelectedPinChangedEventArgs((Pin?)n)));

    public static readonly BindableProperty InitialCameraUpdateProperty = BindableProperty.Create(nameof(InitialCameraUpdate), typeof(CameraUpdate), typeof(Map),
        CameraUpdateFactory.NewPositionZoom(new Position(0, 0), 1), propertyChanged: (b, _, _) => ((Map)b).ApplyInitialCamera());

    static readonly BindablePropertyKey CameraPositionPropertyKey = BindableProperty.CreateReadOnly(nameof(CameraPosition), typeof(CameraPosition), typeof(Map),
        new CameraPosition(new Position(0, 0), 1));

    public static readonly BindableProperty CameraPositionProperty = CameraPositionPropertyKey.BindableProperty;

    static readonly BindablePropertyKey VisibleRegionPropertyKey = BindableProperty.CreateReadOnly(nameof(VisibleRegion), typeof(MapSpan), typeof(Map), null);

    public static readonly BindableProperty VisibleRegionProperty = VisibleRegionPropertyKey.BindableProperty;

    readonly ObservableCollection<Pin> _pins = new();
    bool _cameraMoved;

    public Map()
    {
        _pins.CollectionChanged += OnPinsChanged;
        Loaded += OnLoaded;
        ApplyInitialCamera();
    }

    public IList<Pin> Pins => _pins;

    public IList<Polyline> Polylines { get; } = new ObservableCollection<Polyline>();

    public IList<Circle> Circles { get; } = new ObservableCollection<Circle>();

    public UiSettings UiSettings { get; } = new();

    public bool IsMapLoaded { get; private set; }

    public MapType MapType
    {
        get => (MapType)GetValue(MapTypeProperty);
        set => SetValue(MapTypeProperty, value);
    }

    public bool IsTrafficEnabled
    {
        get => (bool)GetValue(IsTrafficEnabledProperty);
        set => SetValue(IsTrafficEnabledProperty, value);
    }

    public MapStyle? MapStyle
    {
        get => (MapStyle?)GetValue(MapStyleProperty);
        set => SetValue(MapStyleProperty, value);
    }

    public Thickness Padding
    {
        get => (Thickness)GetValue(PaddingProperty);
        set => SetValue(PaddingProperty, value);
    }

    public Pin? SelectedPin
    {
        get => (Pin?)GetValue(SelectedPinProperty);
        set => SetValue(SelectedPinProperty, value);
    }

    public CameraUpdate InitialCameraUpdate
    {
        get => (CameraUpdate)GetValue(InitialCameraUpdateProperty);
        set => SetValue(InitialCameraUpdateProperty, value);
    }

    public CameraPosition CameraPosition
    {
        get => (CameraPosition)GetValue(CameraPositionProperty);
        private set => SetValue(CameraPositionPropertyKey, value);
    }

    public MapSpan? VisibleRegion
    {
        get => (MapSpan?)GetValue(VisibleRegionProperty);
        private set => SetValue(VisibleRegionPropertyKey, value);
    }

    public event EventHandler? MapLoaded;

    public event EventHandler<PinClickedEventArgs>? PinClicked;

    public event EventHandler<SelectedPinChangedEventArgs>? SelectedPinChanged;

    public event EventHandler<MapClickedEventArgs>? MapClicked;

    public event EventHandler<CameraIdledEventArgs>? CameraIdled;

    /// <summary>
    /// The animate flag is ignored. The camera and VisibleRegion change at once, and CameraIdled
    /// fires inside this call. The library animates the move on the native map when animate is
    /// true.
    /// </summary>
    public void MoveToRegion(MapSpan mapSpan, bool animate = true)
    {
        var camera = new CameraPosition(mapSpan.Center, ZoomToFit(mapSpan.LatitudeDegrees, mapSpan.LongitudeDegrees, mapSpan.Center, 0),
            CameraPosition.Bearing, CameraPosition.Tilt);
        SetCamera(camera, mapSpan);
    }

    public Task MoveCamera(CameraUpdate cameraUpdate)
    {
        var camera = CameraFor(cameraUpdate);
        SetCamera(camera, RegionFor(camera));
        return Task.CompletedTask;
    }

    /// <summary>
    /// The duration is ignored, and this only calls MoveCamera, so the returned task is already
    /// complete. The library animates the camera over that duration.
    /// </summary>
    public Task AnimateCamera(CameraUpdate cameraUpdate, TimeSpan? duration = null) => MoveCamera(cameraUpdate);

    /// <summary>True when the pin is on the map (its info window would show).</summary>
    public bool ShowInfoWindow(Pin pin) => _pins.Contains(pin);

    /// <summary>A tap on a pin: raises PinClicked and, unless a handler set Handled, selects the pin.</summary>
    public bool SendPinClicked(Pin pin)
    {
        var args = new PinClickedEventArgs(pin);
        PinClicked?.Invoke(this, args);
        if (!args.Handled)
            SelectedPin = pin;
        return args.Handled;
    }

    /// <summary>A tap on the map where there is no pin: raises MapClicked.</summary>
    public void SendMapClicked(Position point) => MapClicked?.Invoke(this, new MapClickedEventArgs(point));

    void OnLoaded(object? sender, EventArgs e)
    {
        Loaded -= OnLoaded;
        IsMapLoaded = true;
        ApplyInitialCamera();
        MapLoaded?.Invoke(this, EventArgs.Empty);
    }

    void OnPinsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // A removed pin can no longer be the selected one.
        if (SelectedPin is not null && !_pins.Contains(SelectedPin))
            SelectedPin = null;
    }

    void ApplyInitialCamera()
    {
        if (_cameraMoved || InitialCameraUpdate is null)
            return;

        var camera = CameraFor(InitialCameraUpdate);
        CameraPosition = camera;
        VisibleRegion = RegionFor(camera);
    }

    /// <summary>
    /// CameraIdled is raised synchronously as soon as MoveToRegion or MoveCamera sets the camera,
    /// and not for the initial camera. The library raises it from the native map once the camera
    /// comes to rest.
    /// </summary>
    void SetCamera(CameraPosition camera, MapSpan region)
    {
        _cameraMoved = true;
        CameraPosition = camera;
        VisibleRegion = region;
        CameraIdled?.Invoke(this, new CameraIdledEventArgs(camera));
    }

    CameraPosition CameraFor(CameraUpdate update)
    {
        var current = CameraPosition;
        return update.UpdateType switch
        {
            CameraUpdateType.LatLng => new CameraPosition(update.Position, current.Zoom, current.Bearing, current.Tilt),
            CameraUpdateType.LatLngZoom => new CameraPosition(update.Position, update.Zoom, current.Bearing, current.Tilt),
            CameraUpdateType.LatLngBounds => new CameraPosition(update.Bounds!.Center,
                ZoomToFit(update.Bounds.Height, update.Bounds.Width, update.Bounds.Center, update.Padding), current.Bearing, current.Tilt),
            _ => update.CameraPosition!
        };
    }

    (double Width, double Height) ViewSize() => (
        Width > 0 ? Width : WidthRequest > 0 ? WidthRequest : DefaultWidth,
        Height > 0 ? Height : HeightRequest > 0 ? HeightRequest : DefaultHeight);

    // At zoom z the world is 256 * 2^z units wide; a degree of latitude is stretched by 1 / cos(latitude).
    MapSpan RegionFor(CameraPosition camera)
    {
        var (width, height) = ViewSize();
        double longitudeDegrees = 360 * width / (256 * Math.Pow(2, camera.Zoom));
        double latitudeDegrees = longitudeDegrees * height / width * Math.Cos(camera.Target.Latitude * Math.PI / 180);
        return new MapSpan(camera.Target, latitudeDegrees, longitudeDegrees);
    }

    double ZoomToFit(double latitudeDegrees, double longitudeDegrees, Position center, double padding)
    {
        var (width, height) = ViewSize();
        width = Math.Max(1, width - 2 * padding);
        height = Math.Max(1, height - 2 * padding);
        double byLongitude = Math.Log2(360 * width / (256 * Math.Max(longitudeDegrees, 1e-6)));
        double byLatitude = Math.Log2(360 * height * Math.Cos(center.Latitude * Math.PI / 180) / (256 * Math.Max(latitudeDegrees, 1e-6)));
        return Math.Clamp(Math.Min(byLongitude, byLatitude), 2, 21);
    }
}
