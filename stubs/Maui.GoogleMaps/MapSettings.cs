// Stand-in for Maui.GoogleMaps on net10.0: map type, map style and the map's UI settings. Not the package's code.
namespace Maui.GoogleMaps;

public enum MapType
{
    Street,
    Satellite,
    Hybrid,
    Terrain,
    None
}

public sealed class MapStyle
{
    MapStyle(string jsonStyle)
    {
        JsonStyle = jsonStyle;
    }

    public string JsonStyle { get; }

    public static MapStyle FromJson(string json) => new(json ?? throw new ArgumentNullException(nameof(json)));
}

public sealed class UiSettings
{
    public bool CompassEnabled { get; set; } = true;

    public bool RotateGesturesEnabled { get; set; } = true;

    public bool ScrollGesturesEnabled { get; set; } = true;

    public bool TiltGesturesEnabled { get; set; } = true;

    public bool ZoomControlsEnabled { get; set; } = true;

    public bool ZoomGesturesEnabled { get; set; } = true;

    public bool MyLocationButtonEnabled { get; set; }

    public bool MapToolbarEnabled { get; set; } = true;
}
