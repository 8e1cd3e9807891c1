// Stand-in for Maui.GoogleMaps on net10.0: camera positions and camera updates. Not the package's code.
namespace Maui.GoogleMaps;

public sealed class CameraPosition : IEquatable<CameraPosition>
{
    public CameraPosition(Position target, double zoom, double bearing = 0, double tilt = 0)
    {
        Target = target;
        Zoom = zoom;
        Bearing = bearing;
        Tilt = tilt;
    }

    public Position Target { get; }

    public double Zoom { get; }

    public double Bearing { get; }

    public double Tilt { get; }

    public bool Equals(CameraPosition? other) => other is not null && Target == other.Target
        && Zoom.Equals(other.Zoom) && Bearing.Equals(other.Bearing) && Tilt.Equals(other.Tilt);

    public override bool Equals(object? obj) => Equals(obj as CameraPosition);

    public override int GetHashCode() => HashCode.Combine(Target, Zoom, Bearing, Tilt);
}

public enum CameraUpdateType
{
    LatLng,
    LatLngZoom,
    LatLngBounds,
    CameraPosition
}

/// <summary>A camera move. Position and Zoom are filled for every kind that names them (for a bounds update, Position is
/// the centre of the bounds).</summary>
public sealed class CameraUpdate
{
    internal CameraUpdate(CameraUpdateType updateType, Position position, double zoom = 0, Bounds? bounds = null,
        int padding = 0, CameraPosition? cameraPosition = null)
    {
        UpdateType = updateType;
        Position = position;
        Zoom = zoom;
        Bounds = bounds;
        Padding = padding;
        CameraPosition = cameraPosition;
    }

    public CameraUpdateType UpdateType { get; }

    public Position Position { get; }

    public double Zoom { get; }

    public Bounds? Bounds { get; }

    public int Padding { get; }

    public CameraPosition? CameraPosition { get; }
}

public static class CameraUpdateFactory
{
    public static CameraUpdate NewPosition(Position position) => new(CameraUpdateType.LatLng, position);

    public static CameraUpdate NewPositionZoom(Position position, double zoom) => new(CameraUpdateType.LatLngZoom, position, zoom);

    public static CameraUpdate NewBounds(Bounds bounds, int padding) =>
        new(CameraUpdateType.LatLngBounds, bounds.Center, bounds: bounds, padding: padding);

    public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) =>
        new(CameraUpdateType.CameraPosition, cameraPosition.Target, cameraPosition.Zoom, cameraPosition: cameraPosition);
}
