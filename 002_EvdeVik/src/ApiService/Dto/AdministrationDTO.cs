/*
 * Defines the administration records (assets and several vehicle kinds) that are read from JSON,
 * carry XML names for XML serialization, and are flattened into an EquipmentDTO. The read-only
 * Type value drives everything. Each concrete class fixes it in its constructor, the JSON
 * converter uses it to pick the class, and ToEquipmentDTO switches on it to decide which extra
 * fields to copy. Two static helpers translate between the domain AdministrationType and
 * AdministrationTypeDTO, and they throw for values they do not map.
 */
using System;
using System.Xml.Serialization;
using EvdeVik.Models;
using Newtonsoft.Json;
using JsonSubTypes;

namespace EvdeVik.ApiService.Dto;

/// <summary>
/// JsonSubtypes reads the Type property to choose the concrete class to build. Each KnownSubType
/// pairs a discriminator value with a class whose constructor sets that same Type, so the value
/// that is written out and the value rebuilt from it agree.
/// </summary>
[JsonConverter(typeof(JsonSubtypes), nameof(Type))]
[JsonSubtypes.KnownSubType(typeof(AssetDTO), AdministrationTypeDTO.Asset)]
[JsonSubtypes.KnownSubType(typeof(VehicleDTO.LightVehicleDTO), AdministrationTypeDTO.LightVehicle)]
[JsonSubtypes.KnownSubType(typeof(VehicleDTO.HeavyVehicleDTO), AdministrationTypeDTO.HeavyVehicle)]
[JsonSubtypes.KnownSubType(typeof(VehicleDTO.EquipmentVehicleDTO), AdministrationTypeDTO.Equipment)]
[JsonSubtypes.KnownSubType(typeof(VehicleDTO.BikeVehicleDTO), AdministrationTypeDTO.Bike)]
[JsonSubtypes.KnownSubType(typeof(VehicleDTO.TrailerVehicleDTO), AdministrationTypeDTO.Trailer)]
public class BaseAdministrationDTO : IAdministrationDTO
{
    /// <summary>
    /// Location and Group start as empty objects, so a new DTO holds no null in either until a
    /// setter replaces it.
    /// </summary>
    public BaseAdministrationDTO(AdministrationTypeDTO type)
    {
        Type = type;
        Location = new LocationDTO();
        Group = new GroupDTO();
    }

    /// <summary>
    /// Maps only the six listed domain values. Anything else throws ArgumentException, which
    /// reaches callers of VehicleDTO(AdministrationType).
    /// </summary>
    protected static AdministrationTypeDTO ToAdministrationTypeDTO(AdministrationType type)
    {
        return type switch
        {
            AdministrationType.LightVehicle => AdministrationTypeDTO.LightVehicle,
            AdministrationType.HeavyVehicle => AdministrationTypeDTO.HeavyVehicle,
            AdministrationType.Trailer => AdministrationTypeDTO.Trailer,
            AdministrationType.Bike => AdministrationTypeDTO.Bike,
            AdministrationType.Equipment => AdministrationTypeDTO.Equipment,
            AdministrationType.Asset => AdministrationTypeDTO.Asset,
            _ => throw new ArgumentException($"Invalid value {type}", nameof(type)),
        };
    }

    /// <summary>
    /// AdministrationTypeDTO.Unknown is not among the cases and would throw here. That is why
    /// ToEquipmentDTO checks for Unknown before it calls this.
    /// </summary>
    protected static AdministrationType ToAdministrationType(AdministrationTypeDTO type)
    {
        return type switch
        {
            AdministrationTypeDTO.LightVehicle => AdministrationType.LightVehicle,
            AdministrationTypeDTO.HeavyVehicle => AdministrationType.HeavyVehicle,
            AdministrationTypeDTO.Trailer => AdministrationType.Trailer,
            AdministrationTypeDTO.Bike => AdministrationType.Bike,
            AdministrationTypeDTO.Equipment => AdministrationType.Equipment,
            AdministrationTypeDTO.Asset => AdministrationType.Asset,
            _ => throw new ArgumentException($"Invalid value {type}", nameof(type)),
        };
    }

    /// <summary>
    /// Get-only, so the constructor is the only place Type is set. Each subclass fixes it by the
    /// value it passes to base.
    /// </summary>
    public AdministrationTypeDTO Type { get; }

    [XmlAttribute("id")]
    public long Id { get; set; }

    [XmlElement("Location")]
    public LocationDTO Location { get; set; }

    [XmlElement("EquipmentType")]
    public long EquipmentType { get; set; }

    [XmlElement("PrivateMode")]
    public bool PrivateMode { get; set; }

    [XmlElement("HidePrivate")]
    public bool HidePrivate { get; set; }

    [XmlElement("Description")]
    public string Description { get; set; }

    [XmlElement("Latency")]
    public long Latency { get; set; }

    [XmlElement("Group")]
    public GroupDTO Group { get; set; }

    /// <summary>
    /// Kept out of JSON because it is derived from Type. It returns a one-character string for each
    /// known type and a shared default for Unknown or any unmapped value.
    /// </summary>
    [JsonIgnore]
    public string Glyph
    {
        get
        {
            switch (Type)
            {
                case AdministrationTypeDTO.LightVehicle: return "\uF5E4";
                case AdministrationTypeDTO.HeavyVehicle: return "\u26df";
                case AdministrationTypeDTO.Trailer: return "\ue041";
                case AdministrationTypeDTO.Bike: return "\uF84A";
                case AdministrationTypeDTO.Asset: return "\uF636";
                case AdministrationTypeDTO.Equipment: return "\uF47A";
                default: return "\uF059";
            }
        }
    }


    /// <summary>
    /// Copies the shared fields first, then fills the type-specific fields by casting this to the
    /// class that Type names. Location and Group are assigned by reference, so the returned
    /// equipment and this DTO hold the same two objects.
    /// </summary>
    public EquipmentDTO ToEquipmentDTO()
    {
        var equipment = new EquipmentDTO
        {
            Id = Id,
            Location = Location,
            EquipmentType = EquipmentType,
            PrivateMode = PrivateMode,
            HidePrivate = HidePrivate,
            Description = Description,
            Latency = Latency,
            Group = Group,            
            EquipmentHeader = new()
        };        

        // Skipping Unknown leaves RegisteredVehicleType at its default instead of letting
        // ToAdministrationType throw.
        if (Type != AdministrationTypeDTO.Unknown)
            equipment.RegisteredVehicleType = ToAdministrationType(Type);

        switch (Type)
        {
            case AdministrationTypeDTO.Asset:
                {
                    // The cast yields null if Type says Asset but the object is not an AssetDTO,
                    // for example a BaseAdministrationDTO built directly. In that case the header
                    // stays empty.
                    var asset = this as AssetDTO;
                    if (asset != null)
                    {
                        equipment.EquipmentHeader.VehicleNumber = asset.Number;
                        // EquipmentID is the text form of Number, so Number 42 becomes "42".
                        equipment.EquipmentHeader.EquipmentID = asset.Number.ToString();
                    }
                    break;
                }
            case AdministrationTypeDTO.LightVehicle:
            case AdministrationTypeDTO.HeavyVehicle:
            case AdministrationTypeDTO.Trailer:
            case AdministrationTypeDTO.Bike:
            case AdministrationTypeDTO.Equipment:
                {
                    // All five vehicle kinds share the VehicleDTO fields. The license plate is
                    // stored in the header's SerialNumber.
                    var vehicle = this as VehicleDTO;
                    if (vehicle != null)
                    {
                        equipment.Angle = vehicle.Angle;
                        equipment.EngineRunning = vehicle.EngineRunning;
                        equipment.Speed = vehicle.Speed;
                        equipment.Odometer = vehicle.Odometer;
                        equipment.DriverId = vehicle.DriverId;
                        equipment.DriverNumber = vehicle.DriverNumber;
                        equipment.DriverName = vehicle.DriverName;
                        equipment.CoDriverId = vehicle.CoDriverId;
                        equipment.CoDriverName = vehicle.CoDriverName;
                        equipment.LastRide = vehicle.LastRide;
                        equipment.EquipmentHeader.VehicleNumber = vehicle.Number;
                        equipment.EquipmentHeader.EquipmentID = vehicle.Number.ToString();
                        equipment.EquipmentHeader.Make = vehicle.Make;
                        equipment.EquipmentHeader.Model = vehicle.Model;
                        equipment.EquipmentHeader.SerialNumber = vehicle.LicensePlate;                        
                    }
                    
                    // Only HeavyVehicleDTO adds the tachograph flag and driving times. Light
                    // vehicles, trailers, bikes and equipment fail this cast and skip the block.
                    var heavy = this as VehicleDTO.HeavyVehicleDTO;
                    if (heavy != null)
                    {
                        equipment.EquipmentHeader.HasTachograph = heavy.HasTachograph;
                        equipment.DriverDrivingTime = heavy.DriverDrivingTime;
                        equipment.DriverDrivingTimeCurrentAndPreviousWeek = heavy.DriverDrivingTimeCurrentAndPreviousWeek;
                        equipment.DriverDrivingTimeCurrentWeek = heavy.DriverDrivingTimeCurrentWeek;
                    }

                    break;
                }
            case AdministrationTypeDTO.Unknown:
            default:
                break;
        }
        return equipment;
    }
}

public class AssetDTO : BaseAdministrationDTO, IAdministrationDTO
{
    public AssetDTO() : base(AdministrationTypeDTO.Asset)
    {
    }

    public int Number { get; set; }
}

public class VehicleDTO : BaseAdministrationDTO, IAdministrationDTO, IVehicleDTOWithDriver, IVehicleDTO
{
    /// <summary>
    /// DriverId and CoDriverId start at -1, so a vehicle whose JSON omits them keeps -1 rather than
    /// 0.
    /// </summary>
    public VehicleDTO(AdministrationTypeDTO type) : base(type)
    {
        DriverId = -1;
        CoDriverId = -1;
    }

    /// <summary>
    /// Converts the domain value through ToAdministrationTypeDTO, so any value outside the six
    /// mapped ones throws here.
    /// </summary>
    public VehicleDTO(AdministrationType type) : this(ToAdministrationTypeDTO(type))
    {
    }

    /// <summary>
    /// A VehicleDTO built this way has Type Unknown. ToEquipmentDTO then leaves
    /// RegisteredVehicleType unset and copies no vehicle fields, because the switch lands on
    /// Unknown.
    /// </summary>
    public VehicleDTO() : this(AdministrationTypeDTO.Unknown)
    {

    }

    /// <summary>
    /// Each nested class passes a fixed type to VehicleDTO, matching its KnownSubType registration
    /// on the base class.
    /// </summary>
    public class HeavyVehicleDTO : VehicleDTO
    {
        public HeavyVehicleDTO() : base(AdministrationTypeDTO.HeavyVehicle)
        {
        }

        public bool HasTachograph { get; set; }
        public int DriverDrivingTime { get; set; }
        public int DriverDrivingTimeCurrentWeek { get; set; }
        public int DriverDrivingTimeCurrentAndPreviousWeek { get; set; }
        public TimeRelatedStates DriverTimeRelatedState { get; set; }
    }

    public class LightVehicleDTO : VehicleDTO
    {
        public LightVehicleDTO() : base(AdministrationTypeDTO.LightVehicle)
        {
        }

        public bool HasCertification { get; set; }
    }

    public class TrailerVehicleDTO : VehicleDTO
    {
        public TrailerVehicleDTO() : base(AdministrationTypeDTO.Trailer)
        {
        }
    }

    public class BikeVehicleDTO : VehicleDTO
    {
        public BikeVehicleDTO() : base(AdministrationTypeDTO.Bike)
        {
        }
    }

    public class EquipmentVehicleDTO : VehicleDTO
    {
        public EquipmentVehicleDTO() : base(AdministrationTypeDTO.Equipment)
        {
        }
    }

    public short Angle { get; set; }
    public bool EngineRunning { get; set; }
    public short Speed { get; set; }
    public decimal Odometer { get; set; }
    public long DriverId { get; set; }
    public int DriverNumber { get; set; }
    public string DriverName { get; set; }
    public long CoDriverId { get; set; }
    public string CoDriverName { get; set; }
    public long LastRide { get; set; }
    public int Number { get; set; }
    public string Make { get; set; }
    public string Model { get; set; }
    public string LicensePlate { get; set; }

    /// <summary>
    /// Kept out of JSON because it only repeats ToString.
    /// </summary>
    [JsonIgnore]
    public string Title
    {
        get
        {
            return ToString();
        }
    }

    /// <summary>
    /// The license plate takes precedence over the description, with Number always in brackets. For
    /// example, LicensePlate "AB123" with Number 7 gives "AB123 (7)", an empty plate with
    /// Description "Crane" gives "Crane (7)", and neither gives "7".
    /// </summary>
    public override string ToString()
    {
        if (!string.IsNullOrEmpty(LicensePlate))
            return $"{LicensePlate} ({Number})";
        if (!string.IsNullOrEmpty(Description))
            return $"{Description} ({Number})";
        return $"{Number}";
    }
}

[XmlRoot("Address")]
public class AddressDTO
{
    [XmlElement("Country")]
    public string Country { get; set; }
    [XmlElement("Address")]
    public string Address { get; set; }
    [XmlElement("City")]
    public string City { get; set; }
    [XmlElement("PostalCode")]
    public string PostalCode { get; set; }
    [XmlElement("Longitude")]
    public double Longitude { get; set; }
    [XmlElement("Latitude")]
    public double Latitude { get; set; }

    public bool IsChanged(AddressDTO other)
    {
        return false;
    }

    /// <summary>
    /// The separator is added only when Country is non-empty. City "Oslo" with Country "NO" gives
    /// "Oslo, NO", while City "Oslo" with an empty Country gives "Oslo".
    /// </summary>
    public override string ToString()
    {
        return City + (string.IsNullOrEmpty(Country) ? "" : ", ") + Country;
    }
}
