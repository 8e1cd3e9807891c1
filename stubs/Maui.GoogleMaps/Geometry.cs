// Stand-in for Maui.GoogleMaps on net10.0: positions, distances, bounds and map spans (plain spherical-earth arithmetic). Not the package's code.
namespace Maui.GoogleMaps;

public readonly struct Position : IEquatable<Position>
{
    public Position(double latitude, double longitude)
    {
        Latitude = Math.Clamp(latitude, -90, 90);
        // In this stub the longitude is kept as given. Maui.GoogleMaps instead clamps it to the
        // range -180 to 180, as it does latitude to -90 to 90.
        Longitude = longitude;
    }

    public double Latitude { get; }

    public double Longitude { get; }

    public bool Equals(Position other) => Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude);

    public override bool Equals(object? obj) => obj is Position other && Equals(other);

    public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);

    public static bool operator ==(Position left, Position right) => left.Equals(right);

    public static bool operator !=(Position left, Position right) => !left.Equals(right);

    public override string ToString() => $"{Latitude}, {Longitude}";
}

public readonly struct Distance : IEquatable<Distance>
{
    const double MetersPerMile = 1609.344;

    public Distance(double meters)
    {
        Meters = meters;
    }

    public double Meters { get; }

    public double Kilometers => Meters / 1000;

    public double Miles => Meters / MetersPerMile;

    public static Distance FromMeters(double meters) => new(meters);

    public static Distance FromKilometers(double kilometers) => new(kilometers * 1000);

    public static Distance FromMiles(double miles) => new(miles * MetersPerMile);

    public bool Equals(Distance other) => Meters.Equals(other.Meters);

    public override bool Equals(object? obj) => obj is Distance other && Equals(other);

    public override int GetHashCode() => Meters.GetHashCode();
}

public sealed class Bounds : IEquatable<Bounds>
{
    public Bounds(Position southWest, Position northEast)
    {
        SouthWest = southWest;
        NorthEast = northEast;
    }

    public Position SouthWest { get; }

    public Position NorthEast { get; }

    public Position Center => new((SouthWest.Latitude + NorthEast.Latitude) / 2, (SouthWest.Longitude + NorthEast.Longitude) / 2);

    public double Height => NorthEast.Latitude - SouthWest.Latitude;

    public double Width => NorthEast.Longitude - SouthWest.Longitude;

    public static Bounds FromPositions(IEnumerable<Position> positions)
    {
        var list = positions.ToList();
        if (list.Count == 0)
            throw new ArgumentException("At least one position is needed.", nameof(positions));

        return new Bounds(
            new Position(list.Min(p => p.Latitude), list.Min(p => p.Longitude)),
            new Position(list.Max(p => p.Latitude), list.Max(p => p.Longitude)));
    }

    public bool Equals(Bounds? other) => other is not null && SouthWest == other.SouthWest && NorthEast == other.NorthEast;

    public override bool Equals(object? obj) => Equals(obj as Bounds);

    public override int GetHashCode() => HashCode.Combine(SouthWest, NorthEast);
}

public sealed class MapSpan : IEquatable<MapSpan>
{
    internal const double KilometersPerDegree = 6371 * Math.PI / 180;

    public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
    {
        Center = center;
        // This stub clamps the spans to 0..180 degrees of latitude and 0..360 degrees of
        // longitude. Maui.GoogleMaps caps them lower, at 90 and 180.
        LatitudeDegrees = Math.Clamp(latitudeDegrees, 0, 180);
        LongitudeDegrees = Math.Clamp(longitudeDegrees, 0, 360);
    }

    public Position Center { get; }

    public double LatitudeDegrees { get; }

    public double LongitudeDegrees { get; }

    /// <summary>Half the smaller side of the span.</summary>
    public Distance Radius => Distance.FromKilometers(Math.Min(
        LatitudeDegrees * KilometersPerDegree,
        LongitudeDegrees * KilometersPerDegree * Math.Cos(Center.Latitude * Math.PI / 180)) / 2);

    public static MapSpan FromCenterAndRadius(Position center, Distance radius)
    {
        double latitudeDegrees = 2 * radius.Kilometers / KilometersPerDegree;
        double cos = Math.Max(Math.Cos(center.Latitude * Math.PI / 180), 1e-6);
        return new MapSpan(center, latitudeDegrees, latitudeDegrees / cos);
    }

    public bool Equals(MapSpan? other) => other is not null && Center == other.Center
        && LatitudeDegrees.Equals(other.LatitudeDegrees) && LongitudeDegrees.Equals(other.LongitudeDegrees);

    public override bool Equals(object? obj) => Equals(obj as MapSpan);

    public override int GetHashCode() => HashCode.Combine(Center, LatitudeDegrees, LongitudeDegrees);
}
