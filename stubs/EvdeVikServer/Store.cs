// Stand-in for the EvdeVik backend on net10.0: the in-memory state, seeded from seed.json, its
// queries and edits, and its projections into the JSON shapes the app's DTOs read. Not the backend's code.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace EvdeVikServer;

public sealed class ServerOptions
{
    /// <summary>Lifetime of an access token; a test may make it short so that one expires.</summary>
    public TimeSpan AccessTokenLifetime { get; set; } = TimeSpan.FromMinutes(15);
    public TimeSpan RefreshTokenLifetime { get; set; } = TimeSpan.FromDays(30);
    /// <summary>Interval of heartbeats and updates on the live streams.</summary>
    public TimeSpan StreamInterval { get; set; } = TimeSpan.FromSeconds(5);
    public string? SeedPath { get; set; }
    /// <summary>The day seeded trips count back from (daysAgo 0). Default: today, or yesterday when
    /// a trip of today would otherwise still lie in the future.</summary>
    public DateTime? AnchorDate { get; set; }
}

public sealed partial class Store
{
    readonly object _gate = new();
    readonly Seed _s;
    long _nextId;

    public ServerOptions Options { get; }

    public Store(Seed seed, ServerOptions options)
    {
        _s = seed;
        Options = options;
        Build();
    }

    public static Store Load(string path, ServerOptions options)
    {
        var seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(path), J.SeedOptions) ?? throw new InvalidDataException($"Empty seed file {path}");
        return new Store(seed, options);
    }

    public static DateTime Now => Trunc(DateTime.Now);
    static DateTime Trunc(DateTime d) => DateTime.SpecifyKind(new DateTime(d.Ticks - d.Ticks % TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

    // ---------------------------------------------------------------- building the seed into state

    void Build()
    {
        var now = Now;
        var anchor = (Options.AnchorDate ?? now).Date;
        if (Options.AnchorDate is null && _s.Trips.Any(t => anchor.AddDays(-t.DaysAgo) + TimeOfDay(t.Start) + TimeSpan.FromMinutes(t.Minutes) > now))
            anchor = anchor.AddDays(-1);

        foreach (var t in _s.Trips) BuildTrip(t, anchor);

        foreach (var v in _s.Vehicles)
        {
            var trips = _s.Trips.Where(t => t.EquipmentId == v.Id).OrderBy(t => t.SortDate).ToList();
            var odometer = v.InitialMileage;
            for (var i = 0; i < trips.Count; i++)
            {
                var t = trips[i];
                t.From.Odometer = odometer;
                odometer += t.Distance;
                t.To.Odometer = odometer;
                var next = i + 1 < trips.Count ? trips[i + 1].From.DateTime : now;
                t.To.MinutesAtLocation = (int)Math.Min(24 * 60, Math.Max(0, ((next ?? now) - t.To.DateTime!.Value).TotalMinutes));
            }
            v.Odometer = odometer;
            var last = trips.LastOrDefault();
            if (v.Latitude is null || v.Longitude is null)
            {
                var office = _s.PointsOfInterest.FirstOrDefault();
                v.Latitude = last?.To.Latitude ?? office?.Latitude ?? 0;
                v.Longitude = last?.To.Longitude ?? office?.Longitude ?? 0;
            }
            v.LocationTime = last?.To.DateTime ?? now.AddHours(-1);
            if (v.EngineRunning && last is not null && last.Track.Count > 1) v.SimulatedTrip = last;
        }

        foreach (var i in _s.Inspections)
        {
            i.Created = anchor.AddDays(-i.DaysAgo) + TimeOfDay(i.Time ?? "08:00");
            if (i.Created > now) i.Created = now.AddMinutes(-5);
            i.SignedOn = string.IsNullOrEmpty(i.Signature) ? null : i.Created.AddMinutes(12);
            i.TruckRegistrationNumber ??= Vehicle(i.TruckId)?.LicensePlate;
            i.TrailerRegistrationNumber ??= Vehicle(i.TrailerId)?.LicensePlate;
        }

        _nextId = new[] { _s.Vehicles.Select(v => v.Id), _s.Trips.Select(t => t.Id), _s.Inspections.Select(i => i.Id) }
            .SelectMany(x => x).DefaultIfEmpty(0).Max() + 1;
    }

    static TimeSpan TimeOfDay(string hhmm) => TimeSpan.TryParse(hhmm, out var ts) ? ts : TimeSpan.FromHours(8);

    void BuildTrip(Trip t, DateTime anchor)
    {
        var from = Poi(t.FromPoi);
        var to = Poi(t.ToPoi);
        var start = anchor.AddDays(-t.DaysAgo) + TimeOfDay(t.Start);
        var end = start.AddMinutes(t.Minutes);
        t.From = EndAt(from, start);
        t.To = EndAt(to, end);
        t.DriverName = Employee(t.DriverId)?.FullName;

        var waypoints = new List<(double, double)>();
        if (from is not null) waypoints.Add((from.Latitude, from.Longitude));
        waypoints.AddRange(t.Via.Where(p => p.Length >= 2).Select(p => (p[0], p[1])));
        if (to is not null) waypoints.Add((to.Latitude, to.Longitude));
        t.Track = Geo.Densify(waypoints, 1.5);

        // Spread the trip's time over the track with a varying pace, so speeds differ per stretch.
        var n = t.Track.Count;
        var lengths = new double[n];
        var weights = new double[n];
        for (var i = 1; i < n; i++)
        {
            lengths[i] = Geo.Km(t.Track[i - 1], t.Track[i]);
            weights[i] = lengths[i] / (1 + 0.3 * Math.Sin(i * 0.7 + t.Id));
        }
        var totalWeight = weights.Sum();
        var seconds = t.Minutes * 60.0;
        t.Times = new List<DateTime> { start };
        t.Speeds = new List<int> { 0 };
        for (var i = 1; i < n; i++)
        {
            var dt = totalWeight > 0 ? weights[i] / totalWeight * seconds : seconds / Math.Max(1, n - 1);
            t.Times.Add(Trunc(t.Times[^1].AddSeconds(dt)));
            t.Speeds.Add(dt > 0 ? (int)Math.Round(lengths[i] / (dt / 3600)) : 0);
        }
        if (n > 0) t.Times[^1] = end;
        t.Distance = Math.Round((decimal)lengths.Sum(), 1);
    }

    TripEnd EndAt(Poi? poi, DateTime time) => new()
    {
        DateTime = time,
        Description = poi?.Description,
        Address = Copy(poi?.Address, poi?.Latitude ?? 0, poi?.Longitude ?? 0),
        Latitude = poi?.Latitude ?? 0,
        Longitude = poi?.Longitude ?? 0,
        PoiId = poi?.Id,
    };

    static Addr Copy(Addr? a, double lat, double lng) => new() { Country = a?.Country, Street = a?.Street, City = a?.City, PostalCode = a?.PostalCode, Latitude = lat, Longitude = lng };

    // ---------------------------------------------------------------- lookups (callers hold the lock or only read seed-fixed data)

    Poi? Poi(long? id) => _s.PointsOfInterest.FirstOrDefault(p => p.Id == id);
    Employee? Employee(long? id) => _s.Employees.FirstOrDefault(e => e.Id == id);
    Vehicle? Vehicle(long? id) => _s.Vehicles.FirstOrDefault(v => v.Id == id);
    Group? GroupOf(long id) => _s.Groups.FirstOrDefault(g => g.Id == id);
    Sheet? Sheet(long id) => _s.Sheets.FirstOrDefault(s => s.Id == id);
    long NewId() => _nextId++;

    /// <summary>Ids of a group and all groups below it.</summary>
    HashSet<long> GroupTree(long groupId)
    {
        var ids = new HashSet<long> { groupId };
        bool added;
        do
        {
            added = false;
            foreach (var g in _s.Groups)
                if (g.ParentId is { } p && ids.Contains(p) && ids.Add(g.Id)) added = true;
        } while (added);
        return ids;
    }

    IEnumerable<Vehicle> VehiclesIn(long? groupId, bool hasDeviceOnly)
    {
        var groups = groupId is > 0 ? GroupTree(groupId.Value) : null;
        return _s.Vehicles.Where(v => (groups is null || groups.Contains(v.GroupId)) && (!hasDeviceOnly || v.HasDevice));
    }

    Poi? NearestPoi(double lat, double lng) => _s.PointsOfInterest.OrderBy(p => Geo.Km((lat, lng), (p.Latitude, p.Longitude))).FirstOrDefault();

    public T Read<T>(Func<T> query)
    {
        lock (_gate) return query();
    }

    // ---------------------------------------------------------------- accounts

    public bool ValidClient(string? id, string? secret) =>
        _s.Clients.Count == 0 || _s.Clients.Any(c => c.ClientId == id && c.ClientSecret == secret);

    public (Account Account, User User)? FindLogin(string? userName)
    {
        if (string.IsNullOrWhiteSpace(userName)) return null;
        var user = _s.Users.FirstOrDefault(u => string.Equals(u.UserName, userName.Trim(), StringComparison.OrdinalIgnoreCase)
                                             || string.Equals(u.Email, userName.Trim(), StringComparison.OrdinalIgnoreCase));
        var account = user is null ? null : _s.Accounts.FirstOrDefault(a => a.UserId == user.Id);
        return account is null ? null : (account, user!);
    }

    public Account? FindMicrosoftLogin(string? idToken) =>
        string.IsNullOrEmpty(idToken) ? null : _s.Accounts.FirstOrDefault(a => a.MicrosoftIdToken == idToken);

    public User? User(long id) => _s.Users.FirstOrDefault(u => u.Id == id);

    public List<string> Rights(long userId)
    {
        var account = _s.Accounts.FirstOrDefault(a => a.UserId == userId);
        return account is not null && _s.RightSets.TryGetValue(account.RightSet, out var rights) ? rights.ToList() : new();
    }

    public List<string> Modules(long userId) => _s.Accounts.FirstOrDefault(a => a.UserId == userId)?.Modules.ToList() ?? new();

    public bool HasRight(long userId, string right) => Rights(userId).Contains(right);

    /// <summary>The user's rights on one object: those of its type ("Trip_…"), when the object exists.</summary>
    public List<string> ObjectRights(long userId, string objectType, long objectId)
    {
        lock (_gate)
        {
            var exists = objectType.ToLowerInvariant() switch
            {
                "trip" => _s.Trips.Any(t => t.Id == objectId),
                "administration" => _s.Vehicles.Any(v => v.Id == objectId),
                "employee" => _s.Employees.Any(e => e.Id == objectId),
                "user" => _s.Users.Any(u => u.Id == objectId),
                "location" => _s.PointsOfInterest.Any(p => p.Id == objectId),
                _ => true,
            };
            return exists ? Rights(userId).Where(r => r.StartsWith(objectType + "_", StringComparison.OrdinalIgnoreCase)).ToList() : new();
        }
    }

    // ---------------------------------------------------------------- users, employees, signals, points of interest

    public List<User> UsersPaged(string? query, int page, int pageSize) => Read(() => _s.Users
        .Where(u => string.IsNullOrWhiteSpace(query) || new[] { u.FullName, u.UserName, u.Email, u.Name }
            .Any(s => s?.Contains(query.Trim(), StringComparison.OrdinalIgnoreCase) == true))
        .OrderBy(u => u.FullName, StringComparer.OrdinalIgnoreCase)
        .Skip((Math.Max(1, page) - 1) * Math.Max(1, pageSize)).Take(Math.Max(1, pageSize)).ToList());

    public object? EmployeeDto(long id) => Read(() => Employee(id) is { } e ? EmployeeDto(e) : null);

    public List<object> EmployeeDtos() => Read(() => _s.Employees.Select(EmployeeDto).ToList());

    static object EmployeeDto(Employee e) => new
    {
        e.Id, e.Name, e.FullName, e.Initials, e.FamilyNamePrefix, e.FirstName, e.EmailAddress, e.PersonelNumber, e.Gender,
        User = e.UserId is { } uid ? new { Id = uid, Type = "User", Url = $"/api/Users/Get/{uid}" } : null,
    };

    /// <summary>Signal definitions; the speed signal (-1) is in mph for a user who uses imperial units.</summary>
    public List<JsonNode> SignalDefinitions(User user) => _s.Signals.Select(s =>
    {
        var copy = s.DeepClone();
        if (user.MeasurementSystem == 1 && (long?)copy["id"] == -1) copy["unit"] = "mph";
        return copy;
    }).ToList();

    public List<object> PoiDtos() => Read(() => _s.PointsOfInterest.Select(PoiDto).ToList());

    static object PoiDto(Poi p) => new
    {
        p.Id, p.Description, p.LocationNumber,
        Address = Copy(p.Address, p.Latitude, p.Longitude),
        Location = Loc(p.Latitude, p.Longitude, null, p.Radius, p.Type),
    };

    static object EmptyPoiDto => new { Id = 0, Description = (string?)null, LocationNumber = 0, Address = new Addr(), Location = Loc(0, 0, null) };

    static object Loc(double lat, double lng, DateTime? time, double radius = 0, int type = 0) => new
    {
        Latitude = (decimal)Math.Round(lat, 6), Longitude = (decimal)Math.Round(lng, 6), Altitude = 0m, DateTime = time,
        Remarks = (string?)null, Reason = (string?)null, EncodedGeofence = (string?)null, Radius = radius, Type = type, AreaType = 0,
    };

    public List<TripType> TripTypes() => _s.TripTypes.ToList();
}

/// <summary>Distances, bearings and Google polyline encoding (as ConvertExtensions.DecodeLine in the app decodes).</summary>
public static class Geo
{
    public static double Km((double Lat, double Lng) a, (double Lat, double Lng) b)
    {
        const double r = 6371.0;
        var dLat = Rad(b.Lat - a.Lat);
        var dLng = Rad(b.Lng - a.Lng);
        var h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(Rad(a.Lat)) * Math.Cos(Rad(b.Lat)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
        return 2 * r * Math.Asin(Math.Min(1, Math.Sqrt(h)));
    }

    public static short Bearing((double Lat, double Lng) a, (double Lat, double Lng) b)
    {
        var y = Math.Sin(Rad(b.Lng - a.Lng)) * Math.Cos(Rad(b.Lat));
        var x = Math.Cos(Rad(a.Lat)) * Math.Sin(Rad(b.Lat)) - Math.Sin(Rad(a.Lat)) * Math.Cos(Rad(b.Lat)) * Math.Cos(Rad(b.Lng - a.Lng));
        return (short)((Math.Atan2(y, x) * 180 / Math.PI + 360) % 360);
    }

    static double Rad(double deg) => deg * Math.PI / 180;

    /// <summary>Points every stepKm or less along the waypoints, rounded to the 1e-5 grid the encoding keeps.</summary>
    public static List<(double Lat, double Lng)> Densify(List<(double Lat, double Lng)> waypoints, double stepKm)
    {
        var points = new List<(double, double)>();
        for (var i = 0; i + 1 < waypoints.Count; i++)
        {
            var steps = Math.Max(2, (int)Math.Ceiling(Km(waypoints[i], waypoints[i + 1]) / stepKm));
            for (var k = 0; k < steps; k++)
            {
                var f = (double)k / steps;
                points.Add(Round((waypoints[i].Lat + (waypoints[i + 1].Lat - waypoints[i].Lat) * f, waypoints[i].Lng + (waypoints[i + 1].Lng - waypoints[i].Lng) * f)));
            }
        }
        if (waypoints.Count > 0) points.Add(Round(waypoints[^1]));
        return points;
    }

    static (double, double) Round((double Lat, double Lng) p) => (Math.Round(p.Lat, 5), Math.Round(p.Lng, 5));

    /// <summary>Google encoded polyline: signed latitude/longitude deltas in 1e-5 degrees.</summary>
    public static string EncodeTrack(IEnumerable<(double Lat, double Lng)> points)
    {
        var sb = new System.Text.StringBuilder();
        long prevLat = 0, prevLng = 0;
        foreach (var (lat, lng) in points)
        {
            long la = (long)Math.Round(lat * 1e5), ln = (long)Math.Round(lng * 1e5);
            EncodeSigned(sb, la - prevLat);
            EncodeSigned(sb, ln - prevLng);
            prevLat = la;
            prevLng = ln;
        }
        return sb.ToString();
    }

    /// <summary>Plain unsigned values, one after another (DecodeLine(data, signed: false)).</summary>
    public static string EncodeValues(IEnumerable<long> values)
    {
        var sb = new System.Text.StringBuilder();
        foreach (var v in values) EncodeUnsigned(sb, Math.Max(0, v));
        return sb.ToString();
    }

    static void EncodeSigned(System.Text.StringBuilder sb, long value) => EncodeUnsigned(sb, value < 0 ? ~(value << 1) : value << 1);

    static void EncodeUnsigned(System.Text.StringBuilder sb, long value)
    {
        while (value >= 0x20)
        {
            sb.Append((char)((0x20 | (value & 0x1f)) + 63));
            value >>= 5;
        }
        sb.Append((char)(value + 63));
    }
}
