// Stand-in for the EvdeVik backend on net10.0: the records it keeps in memory, read from seed.json.
// Property names are those the app's DTOs read (camelCase on the wire). Not the backend's code.
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace EvdeVikServer;

/// <summary>AdministrationTypeDTO numbering (the JsonSubTypes discriminator `type`).</summary>
public enum AdminKind { Unknown = 0, LightVehicle = 1, HeavyVehicle = 2, Trailer = 3, Bike = 4, Equipment = 5, Asset = 6 }

public sealed class Seed
{
    public List<Client> Clients { get; set; } = new();
    public Dictionary<string, List<string>> RightSets { get; set; } = new();
    public List<Account> Accounts { get; set; } = new();
    public List<User> Users { get; set; } = new();
    public List<Employee> Employees { get; set; } = new();
    public List<Group> Groups { get; set; } = new();
    public List<Poi> PointsOfInterest { get; set; } = new();
    public List<TripType> TripTypes { get; set; } = new();
    public List<Vehicle> Vehicles { get; set; } = new();
    public List<Trip> Trips { get; set; } = new();
    public List<JsonObject> Signals { get; set; } = new();
    public List<Sheet> Sheets { get; set; } = new();
    public List<Inspection> Inspections { get; set; } = new();
}

public sealed class Client
{
    public string ClientId { get; set; } = "";
    public string ClientSecret { get; set; } = "";
}

/// <summary>Login data of a user: never sent to the app.</summary>
public sealed class Account
{
    public long UserId { get; set; }
    public string Password { get; set; } = "";
    public string? OneTimeCode { get; set; }
    public string? MicrosoftIdToken { get; set; }
    public string RightSet { get; set; } = "";
    public List<string> Modules { get; set; } = new();
}

/// <summary>UserDTO as the app reads it (no password).</summary>
public sealed class User
{
    public long Id { get; set; }
    public string? Name { get; set; }
    public string? FullName { get; set; }
    public string? ReverseName { get; set; }
    public int Gender { get; set; }
    public string? Prefix { get; set; }
    public string? Initials { get; set; }
    public string? FirstName { get; set; }
    public long UserNumber { get; set; }
    public string? UserName { get; set; }
    public string? Email { get; set; }
    public int Role { get; set; }
    public int MeasurementSystem { get; set; }
}

public sealed class Employee
{
    public long Id { get; set; }
    public string? Name { get; set; }
    public string? FullName { get; set; }
    public string? Initials { get; set; }
    public string? FamilyNamePrefix { get; set; }
    public string? FirstName { get; set; }
    public string? EmailAddress { get; set; }
    public string? PersonelNumber { get; set; }
    public int Gender { get; set; }
    public long? UserId { get; set; }
    public decimal? MobilityNormPrivateDistance { get; set; }
}

/// <summary>GroupDTO as the app reads it.</summary>
public sealed class Group
{
    public long Id { get; set; }
    public int Code { get; set; }
    public string? Name { get; set; }
    public string? Color { get; set; }
    public long? ParentId { get; set; }
    public string? SearchCode { get; set; }
}

/// <summary>AddressDTO as the app reads it.</summary>
public sealed class Addr
{
    public string? Country { get; set; }
    [JsonPropertyName("address")] public string? Street { get; set; }
    public string? City { get; set; }
    public string? PostalCode { get; set; }
    public double Longitude { get; set; }
    public double Latitude { get; set; }

    public override string ToString() => string.Join(", ", new[] { Street, City }.Where(s => !string.IsNullOrEmpty(s)));
}

public sealed class Poi
{
    public long Id { get; set; }
    public string? Description { get; set; }
    public int LocationNumber { get; set; }
    public int Type { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public double Radius { get; set; }
    public Addr Address { get; set; } = new();
}

public sealed class TripType
{
    public long Id { get; set; }
    public string? Description { get; set; }
}

public sealed class Vehicle
{
    public long Id { get; set; }
    public AdminKind Kind { get; set; }
    public long EquipmentType { get; set; }
    public string? Description { get; set; }
    public string? LicensePlate { get; set; }
    public string? Vin { get; set; }
    public string? Code { get; set; }
    public int Number { get; set; }
    public string? Make { get; set; }
    public string? Model { get; set; }
    public int YearOfManufacture { get; set; }
    public decimal InitialMileage { get; set; }
    public bool HasDevice { get; set; }
    public bool InAppTracking { get; set; }
    public bool HasTachograph { get; set; }
    public bool HasCertification { get; set; }
    public bool PrivateMode { get; set; }
    public bool HidePrivate { get; set; }
    public long GroupId { get; set; }
    public long DriverId { get; set; } = -1;
    public long CoDriverId { get; set; } = -1;
    public long? TrailerId { get; set; }
    public long? TractorId { get; set; }
    public bool EngineRunning { get; set; }
    public long? FuelLevelPercentage { get; set; }
    public decimal? EngineTotalHoursOfOperation { get; set; }
    public string? UnitInstallDateTime { get; set; }
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }

    // Kept while the server runs.
    [JsonIgnore] public decimal Odometer { get; set; }
    [JsonIgnore] public short Speed { get; set; }
    [JsonIgnore] public short Angle { get; set; }
    [JsonIgnore] public DateTime LocationTime { get; set; }
    [JsonIgnore] public int TrackIndex { get; set; }
    [JsonIgnore] public Trip? SimulatedTrip { get; set; }
}

public sealed class TripEvent
{
    public int Type { get; set; }
    public int Value { get; set; }
    public double At { get; set; }
}

/// <summary>One end of a trip (FromToDTO).</summary>
public sealed class TripEnd
{
    public DateTime? DateTime { get; set; }
    public decimal Odometer { get; set; }
    public string? Description { get; set; }
    public Addr Address { get; set; } = new();
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public long? PoiId { get; set; }
    public int MinutesAtLocation { get; set; }
}

public sealed class Trip
{
    // Seed: times relative to the anchor day, ends given as points of interest.
    public long Id { get; set; }
    public long EquipmentId { get; set; }
    public long DriverId { get; set; }
    public int DaysAgo { get; set; }
    public string Start { get; set; } = "08:00";
    public int Minutes { get; set; }
    public long FromPoi { get; set; }
    public long ToPoi { get; set; }
    public List<double[]> Via { get; set; } = new();
    public int RideType { get; set; }
    public long TripTypeId { get; set; }
    public string? Purpose { get; set; }
    public string? Reason { get; set; }
    public string? Contact { get; set; }
    public string? Remarks { get; set; }
    public string? CustomField { get; set; }
    public decimal PrivateDetourKm { get; set; }
    public List<TripEvent> Events { get; set; } = new();

    // Built at load time or by edits.
    [JsonIgnore] public TripEnd From { get; set; } = new();
    [JsonIgnore] public TripEnd To { get; set; } = new();
    [JsonIgnore] public List<(double Lat, double Lng)> Track { get; set; } = new();
    [JsonIgnore] public List<int> Speeds { get; set; } = new();
    [JsonIgnore] public List<DateTime> Times { get; set; } = new();
    [JsonIgnore] public decimal Distance { get; set; }
    [JsonIgnore] public string? DriverName { get; set; }
    [JsonIgnore] public bool IsCorrection { get; set; }
    [JsonIgnore] public bool FixedMileage { get; set; }
    [JsonIgnore] public decimal CorrectionMileage { get; set; }
    [JsonIgnore] public DateTime SortDate => From.DateTime ?? To.DateTime ?? DateTime.MinValue;
}

public sealed class SheetItem
{
    public long Id { get; set; }
    public int Ordinal { get; set; }
    public int Applicability { get; set; }
    /// <summary>A plain string, or an object of culture → text.</summary>
    public JsonElement Inspect { get; set; }
    public JsonElement? InspectionDetails { get; set; }
    public List<SheetItem> SubItems { get; set; } = new();
}

public sealed class Sheet
{
    public long Id { get; set; }
    public int ApplicableVehicleType { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public string? PrimaryLanguage { get; set; }
    public string[] SecondaryLanguages { get; set; } = [];
    public string? ActiveFrom { get; set; }
    public bool FailedItemsCommentRequired { get; set; }
    public bool FailedItemsAttachmentRequired { get; set; }
    public bool EnableMileageField { get; set; }
    public bool EnableCustomField { get; set; }
    public bool EnableEngineTotalHoursOfOperationField { get; set; }
    public string? CustomFieldName { get; set; }
    public List<SheetItem> Items { get; set; } = new();
}

public sealed class ItemResult
{
    public long ItemId { get; set; }
    public int Conclusion { get; set; }
    public string? Comment { get; set; }
    [JsonIgnore] public List<byte[]> Attachments { get; } = new();
}

public sealed class Inspection
{
    public long Id { get; set; }
    public long EmployeeId { get; set; }
    public long? TruckId { get; set; }
    public long? TrailerId { get; set; }
    public string? TruckRegistrationNumber { get; set; }
    public string? TrailerRegistrationNumber { get; set; }
    public long SheetId { get; set; }
    public decimal TruckMileage { get; set; }
    public decimal? CustomFieldValue { get; set; }
    public decimal? EngineTotalHoursOfOperation { get; set; }
    public double InspectionLatitude { get; set; }
    public double InspectionLongitude { get; set; }
    public string? InspectionAddress { get; set; }
    public string? Signature { get; set; }
    public int DaysAgo { get; set; }
    public string? Time { get; set; }
    public List<ItemResult> Results { get; set; } = new();

    [JsonIgnore] public DateTime Created { get; set; }
    [JsonIgnore] public DateTime? SignedOn { get; set; }
    [JsonIgnore] public string? Culture { get; set; }

    /// <summary>VehicleInspectionConclusion: None 0 until signed, then Failed 1 if any item failed, else Passed 2.</summary>
    [JsonIgnore]
    public int Conclusion => SignedOn is null ? 0 : Results.Any(r => r.Conclusion == 1) ? 1 : 2;
}

/// <summary>VehicleInspectionSheetApplicableVehicleType.</summary>
public enum SheetVehicleType { None = 0, TruckAndTrailer = 1, LightVehicle = 2, Equipment = 3, Bike = 4 }

/// <summary>VehicleInspectionConclusion.</summary>
public enum InspectionConclusion { None = 0, Failed = 1, Passed = 2, Rectified = 3 }

/// <summary>RideTypeDTO.</summary>
public enum RideKind { Private = 0, Business = 1, FromToWork = 2 }
