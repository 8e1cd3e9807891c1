// Stand-in for the EvdeVik backend on net10.0: vehicles (as EquipmentDTO, BaseAdministrationDTO and
// Administration), trips (RideDTO), their edits, and the live movement the streams report. Not the backend's code.
using System.Text.Json.Nodes;

namespace EvdeVikServer;

public sealed partial class Store
{
    // ---------------------------------------------------------------- vehicle projections

    /// <summary>EquipmentDTO. Assets are left out of the equipment lists (they come from GetAdministrations).</summary>
    public List<object> EquipmentDtos(long? groupId, bool hasDeviceOnly) =>
        Read(() => VehiclesIn(groupId, hasDeviceOnly).Where(v => v.Kind != AdminKind.Asset).Select(EquipmentDto).ToList());

    public object? EquipmentDto(long id) => Read(() => Vehicle(id) is { } v ? EquipmentDto(v) : null);

    object EquipmentDto(Vehicle v)
    {
        var driver = Employee(v.DriverId);
        var (today, week, twoWeeks) = DrivingMinutes(v);
        return new
        {
            v.Id, v.Description, v.EquipmentType,
            EquipmentHeader = new
            {
                v.UnitInstallDateTime, v.Make, v.Model, EquipmentID = v.Number.ToString(), SerialNumber = v.LicensePlate,
                v.InitialMileage, v.YearOfManufacture, v.HasDevice, v.InAppTracking, VehicleNumber = v.Number, v.HasTachograph,
            },
            Location = Loc(v.Latitude ?? 0, v.Longitude ?? 0, v.LocationTime),
            v.Angle, v.EngineRunning, IsStationary = v.Speed == 0, v.PrivateMode, v.HidePrivate, ConnectedNavigation = false,
            v.Speed, Odometer = Math.Round(v.Odometer, 1), v.DriverId, DriverNumber = DriverNumber(v.DriverId), ExpenseAmountInCents = 0,
            DriverName = driver?.FullName, WorkingStatus = driver is null ? 3 : v.EngineRunning ? 0 : 2, DriverStatus = (string?)null,
            DriverDrivingTime = today, DriverDrivingTimeCurrentWeek = week, DriverDrivingTimeCurrentAndPreviousWeek = twoWeeks, DriverTimeRelatedState = 0,
            v.CoDriverId, CoDriverName = Employee(v.CoDriverId)?.FullName, Latency = 0L, LastRide = LastTrip(v.Id)?.Id ?? 0,
            Address = AddressNear(v), Group = GroupOf(v.GroupId) ?? new Group(), MapIconId = 0L, MapIconDocumentId = 0L, UpdateInterval = 30,
            IsStatic = v.Kind == AdminKind.Asset, DateExpired = (DateTime?)null, v.HasCertification, AlwaysShowLabels = false, MapDisplayMode = (string?)null,
            ServiceDistanceInKilometers = v.HasDevice && v.Kind is AdminKind.LightVehicle or AdminKind.HeavyVehicle ? (long?)(15000 - (long)v.Odometer % 15000) : null,
            v.FuelLevelPercentage, ActiveLampsAndWarnings = (string?)null, ActiveDtcs = (int?)null,
            Tractor = Vehicle(v.TractorId) is { } tractor ? new { tractor.Id, tractor.LicensePlate } : null,
            Trailer = Vehicle(v.TrailerId) is { } trailer ? new { trailer.Id, trailer.LicensePlate } : null,
            FmsSignals = v.Kind == AdminKind.HeavyVehicle, v.EngineTotalHoursOfOperation, IsAplicom = false,
        };
    }

    int DriverNumber(long employeeId) => (int)(User(Employee(employeeId)?.UserId ?? 0)?.UserNumber ?? 0);

    Addr AddressNear(Vehicle v)
    {
        var lat = v.Latitude ?? 0;
        var lng = v.Longitude ?? 0;
        var poi = NearestPoi(lat, lng);
        var atPoi = poi is not null && Geo.Km((lat, lng), (poi.Latitude, poi.Longitude)) * 1000 <= Math.Max(poi.Radius, 100);
        return atPoi ? Copy(poi!.Address, lat, lng) : new Addr { Country = poi?.Address.Country, City = poi?.Address.City, Latitude = lat, Longitude = lng };
    }

    (int Today, int Week, int TwoWeeks) DrivingMinutes(Vehicle v)
    {
        var now = Now;
        int Sum(DateTime since) => _s.Trips.Where(t => t.EquipmentId == v.Id && t.SortDate >= since && t.SortDate <= now).Sum(t => t.Minutes);
        var weekStart = now.Date.AddDays(-(((int)now.DayOfWeek + 6) % 7));
        return (Sum(now.Date), Sum(weekStart), Sum(weekStart.AddDays(-7)));
    }

    /// <summary>BaseAdministrationDTO of the right subtype, with its `type` discriminator.</summary>
    public List<object> BaseAdministrationDtos(long? groupId, bool hasDeviceOnly, IReadOnlyCollection<AdminKind> kinds) =>
        Read(() => VehiclesIn(groupId, hasDeviceOnly).Where(v => kinds.Count == 0 || kinds.Contains(v.Kind)).Select(BaseAdministrationDto).ToList());

    object BaseAdministrationDto(Vehicle v)
    {
        var d = new Dictionary<string, object?>
        {
            ["type"] = (int)v.Kind, ["id"] = v.Id, ["location"] = Loc(v.Latitude ?? 0, v.Longitude ?? 0, v.LocationTime),
            ["equipmentType"] = v.EquipmentType, ["privateMode"] = v.PrivateMode, ["hidePrivate"] = v.HidePrivate,
            ["description"] = v.Description, ["latency"] = 0L, ["group"] = GroupOf(v.GroupId) ?? new Group(), ["number"] = v.Number,
        };
        if (v.Kind == AdminKind.Asset) return d;
        d["angle"] = v.Angle; d["engineRunning"] = v.EngineRunning; d["speed"] = v.Speed; d["odometer"] = Math.Round(v.Odometer, 1);
        d["driverId"] = v.DriverId; d["driverNumber"] = DriverNumber(v.DriverId); d["driverName"] = Employee(v.DriverId)?.FullName;
        d["coDriverId"] = v.CoDriverId; d["coDriverName"] = Employee(v.CoDriverId)?.FullName; d["lastRide"] = LastTrip(v.Id)?.Id ?? 0;
        d["make"] = v.Make; d["model"] = v.Model; d["licensePlate"] = v.LicensePlate;
        if (v.Kind == AdminKind.LightVehicle) d["hasCertification"] = v.HasCertification;
        if (v.Kind == AdminKind.HeavyVehicle)
        {
            var (today, week, twoWeeks) = DrivingMinutes(v);
            d["hasTachograph"] = v.HasTachograph; d["driverDrivingTime"] = today; d["driverDrivingTimeCurrentWeek"] = week;
            d["driverDrivingTimeCurrentAndPreviousWeek"] = twoWeeks; d["driverTimeRelatedState"] = 0;
        }
        return d;
    }

    /// <summary>Models.Administration: its `type` counts from LightVehicle 0 (AdminKind - 1).</summary>
    public List<object> AdministrationDtos(long? groupId, bool hasDeviceOnly) =>
        Read(() => VehiclesIn(groupId, hasDeviceOnly).Where(v => v.Kind != AdminKind.Asset).Select(AdministrationDto).ToList());

    public object? AdministrationDto(long id) => Read(() => Vehicle(id) is { } v ? AdministrationDto(v) : null);

    static object AdministrationDto(Vehicle v) => new
    {
        v.Id, v.Code, EmployeeId = Math.Max(0, v.DriverId), VIN = v.Vin, v.LicensePlate, Type = Math.Max(0, (int)v.Kind - 1), v.Description, v.EquipmentType,
    };

    // ---------------------------------------------------------------- vehicle edits

    static readonly Dictionary<string, long> EquipmentTypes = new(StringComparer.OrdinalIgnoreCase)
    {
        ["car"] = 1748769795, ["car2"] = 1, ["truck"] = 1752163295, ["truck2"] = 2, ["asset"] = 1752668975, ["asset2"] = 3,
        ["bus"] = 1752668976, ["bus2"] = 4, ["boat"] = 1752668977, ["boat2"] = 5, ["equipment"] = 1759279935, ["equipment2"] = 6,
        ["trailer"] = 3316302612, ["trailer2"] = 7, ["bike"] = 3354747593, ["bike2"] = 8,
    };

    /// <summary>EquipmentType given as a number or as its enum name ("car").</summary>
    static long? EquipmentTypeOf(JsonObject o)
    {
        if (o.Long("equipmentType") is { } n) return n;
        return o.Str("equipmentType") is { } name && EquipmentTypes.TryGetValue(name, out var v) ? v : null;
    }

    static AdminKind KindOfEquipmentType(long type)
    {
        var name = EquipmentTypes.FirstOrDefault(p => p.Value == type).Key?.TrimEnd('2') ?? "car";
        return name switch
        {
            "truck" => AdminKind.HeavyVehicle, "trailer" => AdminKind.Trailer, "bike" => AdminKind.Bike,
            "equipment" or "boat" => AdminKind.Equipment, "asset" => AdminKind.Asset, _ => AdminKind.LightVehicle,
        };
    }

    static long DefaultEquipmentType(AdminKind kind) => kind switch
    {
        AdminKind.HeavyVehicle => 1752163295, AdminKind.Trailer => 3316302612, AdminKind.Bike => 3354747593,
        AdminKind.Equipment => 1759279935, AdminKind.Asset => 1752668975, _ => 1748769795,
    };

    /// <summary>PUT /Administration/: keeps code, VIN, plate, description, equipment type and the employee (driver).</summary>
    public object? SaveAdministration(JsonObject o) => Read<object?>(() =>
    {
        if (Vehicle(o.Long("id")) is not { } v) return null;
        v.Code = o.Str("code") ?? v.Code;
        v.Vin = o.Str("vin") ?? v.Vin;
        v.LicensePlate = o.Str("licensePlate") ?? v.LicensePlate;
        v.Description = o.Str("description") ?? v.Description;
        v.EquipmentType = EquipmentTypeOf(o) ?? v.EquipmentType;
        if (o.Long("employeeId") is { } employeeId) v.DriverId = employeeId > 0 ? employeeId : -1;
        return AdministrationDto(v);
    });

    /// <summary>POST /Administration/CreateVehicleWithoutDevice: a new vehicle from an Administration (plate required).</summary>
    public object? CreateVehicleWithoutDevice(JsonObject o) => Read<object?>(() =>
    {
        var plate = o.Str("licensePlate");
        if (string.IsNullOrWhiteSpace(plate)) return null;
        var kind = o.Enum<AdministrationType>("type") is { } t ? (AdminKind)((int)t + 1) : AdminKind.LightVehicle;
        var v = new Vehicle
        {
            Id = NewId(), Kind = kind, EquipmentType = EquipmentTypeOf(o) ?? DefaultEquipmentType(kind), LicensePlate = plate.Trim(),
            Description = o.Str("description") ?? plate.Trim(), Vin = o.Str("vin"), Code = o.Str("code"), GroupId = _s.Groups.FirstOrDefault()?.Id ?? 0,
            DriverId = o.Long("employeeId") is long e && e > 0 ? e : -1, LocationTime = Now, Latitude = 0, Longitude = 0,
        };
        v.Number = (int)v.Id;
        _s.Vehicles.Add(v);
        return AdministrationDto(v);
    });

    /// <summary>POST /Equipment/: a new vehicle from an EquipmentDTO; returns its id.</summary>
    public long SaveNewEquipment(JsonObject o) => Read(() =>
    {
        var type = EquipmentTypeOf(o) ?? 1748769795;
        var v = new Vehicle { Id = NewId(), Kind = KindOfEquipmentType(type), EquipmentType = type, LocationTime = Now, GroupId = _s.Groups.FirstOrDefault()?.Id ?? 0 };
        ApplyEquipment(v, o);
        if (v.Number == 0) v.Number = (int)v.Id;
        v.Latitude ??= 0;
        v.Longitude ??= 0;
        v.Odometer = o.Dec("odometer") is decimal odo && odo > 0 ? odo : v.InitialMileage;
        _s.Vehicles.Add(v);
        return v.Id;
    });

    /// <summary>PUT /Equipment/: updates description, header, driver, group and flags; returns the EquipmentDTO.</summary>
    public object? UpdateEquipment(JsonObject o) => Read<object?>(() =>
    {
        if (Vehicle(o.Long("id")) is not { } v) return null;
        ApplyEquipment(v, o);
        if (EquipmentTypeOf(o) is { } type && type != 0) v.EquipmentType = type;
        if (o.Dec("odometer") is decimal odo && odo > 0) v.Odometer = odo;
        return EquipmentDto(v);
    });

    void ApplyEquipment(Vehicle v, JsonObject o)
    {
        v.Description = o.Str("description") ?? v.Description;
        var h = o.Get("equipmentHeader") as JsonObject;
        v.Make = h.Str("make") ?? v.Make;
        v.Model = h.Str("model") ?? v.Model;
        v.LicensePlate = h.Str("serialNumber") ?? v.LicensePlate;
        if (h.Long("vehicleNumber") is long number && number > 0) v.Number = (int)number;
        if (h.Dec("initialMileage") is { } initial) v.InitialMileage = initial;
        if (h.Long("yearOfManufacture") is long year && year > 0) v.YearOfManufacture = (int)year;
        v.HasDevice = h.Bool("hasDevice") ?? v.HasDevice;
        v.InAppTracking = h.Bool("inAppTracking") ?? v.InAppTracking;
        v.HasTachograph = h.Bool("hasTachograph") ?? v.HasTachograph;
        if (o.Long("driverId") is { } driver) v.DriverId = driver > 0 ? driver : -1;
        if (o.Long("coDriverId") is { } coDriver) v.CoDriverId = coDriver > 0 ? coDriver : -1;
        if ((o.Get("group") as JsonObject).Long("id") is { } group && GroupOf(group) is not null) v.GroupId = group;
        v.PrivateMode = o.Bool("privateMode") ?? v.PrivateMode;
        v.HidePrivate = o.Bool("hidePrivate") ?? v.HidePrivate;
        v.HasCertification = o.Bool("hasCertification") ?? v.HasCertification;
    }

    enum AdministrationType { LightVehicle = 0, HeavyVehicle = 1, Trailer = 2, Bike = 3, Equipment = 4, Asset = 5 }

    // ---------------------------------------------------------------- trips

    Trip? LastTrip(long vehicleId) => _s.Trips.Where(t => t.EquipmentId == vehicleId).MaxBy(t => t.SortDate);

    public object? TripDto(long id, bool extended) => Read(() => _s.Trips.FirstOrDefault(t => t.Id == id) is { } t ? TripDto(t, extended) : null);

    /// <summary>Trips of a vehicle or driver that start within [from, to], oldest first.</summary>
    public List<object> Trips(long? vehicleId, long? employeeId, DateTime? from, DateTime? to, bool extended) => Read(() => _s.Trips
        .Where(t => (vehicleId is null || t.EquipmentId == vehicleId) && (employeeId is null || t.DriverId == employeeId)
                 && (from is null || t.SortDate >= from) && (to is null || t.SortDate <= to))
        .OrderBy(t => t.SortDate).Select(t => TripDto(t, extended)).ToList());

    /// <summary>The latest trip that starts before the date; null when there is none (the end of paging).</summary>
    public object? LastTripBefore(long? vehicleId, long? employeeId, DateTime before, bool includeCorrections) => Read(() => _s.Trips
        .Where(t => (vehicleId is null || t.EquipmentId == vehicleId) && (employeeId is null || t.DriverId == employeeId)
                 && t.SortDate < before && (includeCorrections || !t.IsCorrection))
        .MaxBy(t => t.SortDate) is { } last ? TripDto(last, false) : null);

    /// <summary>Last trip of each vehicle (all vehicles when no ids are given), keyed by vehicle id.</summary>
    public Dictionary<string, object> LastTripOfAdministrations(IReadOnlyCollection<long> ids, DateTime? minDate) => Read(() => _s.Trips
        .Where(t => (ids.Count == 0 || ids.Contains(t.EquipmentId)) && (minDate is null || t.SortDate >= minDate))
        .GroupBy(t => t.EquipmentId)
        .ToDictionary(g => g.Key.ToString(), g => TripDto(g.MaxBy(t => t.SortDate)!, false)));

    object TripDto(Trip t, bool extended)
    {
        var vehicle = Vehicle(t.EquipmentId);
        var number = _s.Trips.Where(x => x.EquipmentId == t.EquipmentId).OrderBy(x => x.SortDate).ToList().IndexOf(t) + 1;
        return new
        {
            t.Id, t.EquipmentId, RideNumber = number, t.Distance, t.RideType,
            From = EndDto(t.From), To = EndDto(t.To), t.DriverName, t.DriverId,
            EncodedTrack = Geo.EncodeTrack(t.Track),
            EncodedSpeed = Geo.EncodeValues(t.Speeds.Select(s => (long)s)),
            RouteTicks = t.Times.Select(x => x.Ticks).ToArray(),
            EncodedTime = Geo.EncodeValues(t.Times.Select(x => (long)(x - t.Times[0]).TotalSeconds)),
            EncodedPTO = "",
            Events = extended ? t.Events.Select(e => EventDto(t, e)).ToList() : new List<object>(),
            t.CustomField, t.Purpose, t.Reason, t.Contact, t.Remarks, t.IsCorrection, t.FixedMileage, t.CorrectionMileage,
            Timestamp = t.SortDate.ToString("yyyy-MM-ddTHH:mm:ss"), Ticks = t.SortDate.Ticks,
            StationaryTimeInHours = Math.Round(t.To.MinutesAtLocation / 60.0, 2),
            FuelUsedInLiters = Math.Round((double)t.Distance * (vehicle?.Kind == AdminKind.HeavyVehicle ? 0.31 : 0.065), 1),
            LicensePlate = vehicle?.LicensePlate,
            RouteDescription = $"{t.From.Address.City ?? "?"} - {t.To.Address.City ?? "?"}",
            RoutePlannerDistance = Math.Round(t.Distance * 1.05m, 1),
            AvlDTO = extended
                ? t.Track.Select((p, i) => (object)new { Longitude = p.Lng, Latitude = p.Lat, DateTime = t.Times[i], Ticks = t.Times[i].Ticks, SignalValues = Array.Empty<object>() }).ToList()
                : new List<object>(),
            t.TripTypeId, t.PrivateDetourKm,
        };
    }

    object EndDto(TripEnd e) => new
    {
        e.DateTime, Odometer = Math.Round(e.Odometer, 1), e.Description, e.Address,
        Location = Loc(e.Latitude, e.Longitude, e.DateTime),
        PointOfInterest = Poi(e.PoiId) is { } poi ? PoiDto(poi) : EmptyPoiDto,
        e.MinutesAtLocation,
    };

    static object EventDto(Trip t, TripEvent e)
    {
        var i = Math.Clamp((int)Math.Round(e.At * (t.Track.Count - 1)), 0, Math.Max(0, t.Track.Count - 1));
        var (lat, lng) = t.Track.Count > 0 ? t.Track[i] : (0, 0);
        var time = t.Times.Count > i ? t.Times[i] : t.SortDate;
        return new { e.Type, e.Value, Location = Loc(lat, lng, time), time.Ticks };
    }

    /// <summary>PUT /Trips/SetTripType. False when the trip is unknown.</summary>
    public bool SetTripType(long tripId, int rideType) => Read(() =>
    {
        if (_s.Trips.FirstOrDefault(t => t.Id == tripId) is not { } trip) return false;
        trip.RideType = rideType;
        return true;
    });

    /// <summary>PUT /trips/: keeps what the trip detail page edits. Null when the trip is unknown.</summary>
    public object? UpdateTrip(JsonObject o) => Read<object?>(() =>
    {
        if (_s.Trips.FirstOrDefault(t => t.Id == o.Long("id")) is not { } t) return null;
        if (o.Enum<RideKind>("rideType") is { } kind) t.RideType = (int)kind;
        t.TripTypeId = o.Long("tripTypeId") ?? t.TripTypeId;
        t.Purpose = o.Str("purpose") ?? t.Purpose;
        t.Reason = o.Str("reason") ?? t.Reason;
        t.Contact = o.Str("contact") ?? t.Contact;
        t.Remarks = o.Str("remarks") ?? t.Remarks;
        t.CustomField = o.Str("customField") ?? t.CustomField;
        t.PrivateDetourKm = o.Dec("privateDetourKm") ?? t.PrivateDetourKm;
        if (o.Long("driverId") is { } driverId && driverId != t.DriverId)
        {
            t.DriverId = driverId;
            t.DriverName = Employee(driverId)?.FullName ?? User(driverId)?.FullName ?? o.Str("driverName");
        }
        ApplyEnd(t.From, o.Get("from") as JsonObject, !t.FixedMileage);
        ApplyEnd(t.To, o.Get("to") as JsonObject, !t.FixedMileage);
        if (!t.FixedMileage && t.To.Odometer >= t.From.Odometer && t.To.Odometer - t.From.Odometer != t.Distance && o.Get("from") is not null && o.Get("to") is not null)
            t.Distance = t.To.Odometer - t.From.Odometer;
        return TripDto(t, true);
    });

    static void ApplyEnd(TripEnd end, JsonObject? o, bool mileage)
    {
        if (o is null) return;
        end.DateTime = o.Date("dateTime") ?? end.DateTime;
        end.Description = o.Str("description") ?? end.Description;
        if (mileage && o.Dec("odometer") is decimal odometer && odometer > 0) end.Odometer = odometer;
        if (o.Get("address") is JsonObject a)
        {
            end.Address.Street = a.Str("address") ?? end.Address.Street;
            end.Address.City = a.Str("city") ?? end.Address.City;
            end.Address.PostalCode = a.Str("postalCode") ?? end.Address.PostalCode;
            end.Address.Country = a.Str("country") ?? end.Address.Country;
        }
    }

    /// <summary>POST /trips/CreateCorrectionTrip: a trip without track that brings the odometer to the reported mileage.</summary>
    public object? CreateCorrectionTrip(JsonObject o) => Read<object?>(() =>
    {
        if (Vehicle(o.Long("equipmentId")) is not { } v || o.Dec("mileage") is not { } mileage || mileage < 0) return null;
        var time = o.Date("timestamp") ?? Now;
        var reference = _s.Trips.FirstOrDefault(t => t.Id == o.Long("tripId"));
        var before = _s.Trips.Where(t => t.EquipmentId == v.Id && t.SortDate <= time).MaxBy(t => t.SortDate);
        var startOdometer = before?.To.Odometer ?? v.InitialMileage;
        var place = before?.To;
        var driverId = reference?.DriverId ?? v.DriverId;
        var trip = new Trip
        {
            Id = NewId(), EquipmentId = v.Id, DriverId = driverId, RideType = 1, Remarks = o.Str("remarks"), Minutes = 0,
            IsCorrection = true, CorrectionMileage = mileage - startOdometer, Distance = Math.Max(0, mileage - startOdometer),
            DriverName = Employee(driverId)?.FullName,
        };
        trip.From = new TripEnd { DateTime = time, Odometer = startOdometer, Description = place?.Description, Address = Copy(place?.Address, place?.Latitude ?? 0, place?.Longitude ?? 0), Latitude = place?.Latitude ?? 0, Longitude = place?.Longitude ?? 0, PoiId = place?.PoiId };
        trip.To = new TripEnd { DateTime = time, Odometer = mileage, Description = trip.From.Description, Address = Copy(trip.From.Address, trip.From.Latitude, trip.From.Longitude), Latitude = trip.From.Latitude, Longitude = trip.From.Longitude, PoiId = place?.PoiId };
        _s.Trips.Add(trip);
        if (!_s.Trips.Any(t => t.EquipmentId == v.Id && t.SortDate > time)) v.Odometer = mileage;
        return TripDto(trip, false);
    });

    /// <summary>Business (incl. commuting, less private detours), private and total km of one year.</summary>
    public object TotalDistance(int year, long? vehicleId, long? employeeId) => Read(() =>
    {
        var trips = _s.Trips.Where(t => t.SortDate.Year == year && (vehicleId is null || t.EquipmentId == vehicleId) && (employeeId is null || t.DriverId == employeeId)).ToList();
        var business = trips.Where(t => t.RideType != 0).Sum(t => t.Distance - Math.Min(t.Distance, t.PrivateDetourKm));
        var privateKm = trips.Where(t => t.RideType == 0).Sum(t => t.Distance) + trips.Where(t => t.RideType != 0).Sum(t => Math.Min(t.Distance, t.PrivateDetourKm));
        return new
        {
            BusinessDistance = business, PrivateDistance = privateKm, TotalDistance = trips.Sum(t => t.Distance),
            MobilityNormPrivateDistance = employeeId is null ? null : Employee(employeeId)?.MobilityNormPrivateDistance,
        };
    });

    // ---------------------------------------------------------------- live movement for the streams

    /// <summary>Moves each vehicle whose engine runs one point along its last trip's track (looping).</summary>
    public void Advance()
    {
        lock (_gate)
        {
            var now = Now;
            foreach (var v in _s.Vehicles)
            {
                if (v.SimulatedTrip is not { } trip || !v.EngineRunning)
                {
                    v.Speed = 0;
                    continue;
                }
                var track = trip.Track;
                var previous = track[v.TrackIndex];
                v.TrackIndex = (v.TrackIndex + 1) % track.Count;
                var current = track[v.TrackIndex];
                var next = track[(v.TrackIndex + 1) % track.Count];
                v.Latitude = current.Lat;
                v.Longitude = current.Lng;
                v.Speed = (short)Math.Max(5, trip.Speeds[v.TrackIndex]);
                v.Angle = Geo.Bearing(current, next);
                v.Odometer += v.TrackIndex == 0 ? 0 : (decimal)Geo.Km(previous, current);
                v.LocationTime = now;
            }
        }
    }

    /// <summary>BaseAdministrationDTOs of the vehicles with a device, for the fleet stream.</summary>
    public List<object> FleetSnapshot(long? groupId, long? equipmentId) => Read(() => VehiclesIn(groupId, true)
        .Where(v => equipmentId is null or 0 || v.Id == equipmentId).Select(BaseAdministrationDto).ToList());

    /// <summary>SignalDataDTOs for the signal stream: one current value per signal and vehicle.</summary>
    public List<object> SignalSnapshot() => Read(() =>
    {
        var now = Now;
        var ids = _s.Signals.Select(s => (long?)s["id"]).OfType<long>().ToHashSet();
        var list = new List<object>();
        foreach (var v in _s.Vehicles.Where(v => v.HasDevice))
        {
            var engine = v.Kind is AdminKind.LightVehicle or AdminKind.HeavyVehicle or AdminKind.Equipment;
            var values = new List<(long Id, double Value)> { (-1, v.Speed) };
            if (engine)
            {
                values.Add((-3, v.EngineRunning ? 1 : 0));
                if (v.FuelLevelPercentage is { } fuel) values.Add((101, fuel));
                values.Add((102, v.EngineRunning ? 86 + v.Speed % 7 : 19));
                values.Add((103, v.EngineRunning ? 14.1 : 12.6));
                values.Add((104, v.EngineRunning ? 750 + v.Speed * 18 : 0));
            }
            foreach (var (id, value) in values.Where(x => ids.Contains(x.Id)))
                list.Add(new { Id = id, SignalId = id, AdministrationId = v.Id, Values = new[] { new { SignalId = id, Value = value, now.Ticks, DateTime = now } } });
        }
        return list;
    });
}
