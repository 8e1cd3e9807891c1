/*
 * Holds one piece of equipment's data as it moves through XML and JSON serialization and as it is
 * shown in bound views. Each stored value sits in a private field behind a property whose setter
 * first compares old and new values and only on a change assigns and calls RaisePropertyChanged.
 * Some setters also notify computed properties that read the changed value, so bindings refresh
 * them too. The constructor fills the nested DTOs and the driver ids before anything else runs.
 * Clone and Equals work as a pair: a caller can copy an object, edit the copy, and compare the two
 * to see whether any compared value changed.
 */
using EvdeVik.Views;
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using EvdeVik.Models;
using EvdeVik.Helpers;
using SkiaSharp;

namespace EvdeVik.ApiService.Dto;

/// <summary>
/// DTO class for the equipment.
/// </summary>
[Serializable,
 XmlRoot("Equipment"),
 XmlType("Equipment")]
public class EquipmentDTO : BaseViewModel, IListItem
{
	/// <summary>
	/// Check if a clone is equal to the current object.
	/// </summary>
	/// <param name="clone">EquipmentDTO instance to compare</param>
	public bool Equals(EquipmentDTO clone)
	{
		// Returns false for a null argument; otherwise every listed value must match. Values left
		// out, such as Speed, Angle, EngineRunning, the address, the group and the header's
		// HasDevice, never affect the result, so changing only those still counts as equal. The
		// header is read on both sides without a null check.
		return clone is not null &&
			   EquipmentHeader.InitialMileage == clone.EquipmentHeader.InitialMileage &&
			   EquipmentHeader.Make == clone.EquipmentHeader.Make && EquipmentHeader.Model == clone.EquipmentHeader.Model &&
			   EquipmentHeader.SerialNumber == clone.EquipmentHeader.SerialNumber &&
			   EquipmentHeader.VehicleNumber == clone.EquipmentHeader.VehicleNumber &&
			   EquipmentHeader.YearOfManufacture == clone.EquipmentHeader.YearOfManufacture &&
			   Location == clone.Location &&
			   DriverId == clone.DriverId && DriverName == clone.DriverName && DriverNumber == clone.DriverNumber &&
			   Description == clone.Description && Odometer == clone.Odometer &&
			   ExpenseAmountInCents == clone.ExpenseAmountInCents && HasCertification == clone.HasCertification &&
			   EquipmentType == clone.EquipmentType;
	}

	/// <summary>
	/// Returns a serial number for the vehicle if set otherwise a description and at last an empty string.
	/// </summary>
	/// <returns>Serial number for the vehicle, the description or an empty string.</returns>
	public override string ToString()
	{
		// The serial number wins when present. For example, a serial number "AB-12" returns
		// "AB-12" whatever the description holds.
		if (!string.IsNullOrEmpty(EquipmentHeader.SerialNumber))
		{
			return EquipmentHeader.SerialNumber;
		}

		// Without a serial number the description is used. A null or empty description becomes
		// string.Empty, so this method does not hand back null as long as the header is set.
		return !string.IsNullOrEmpty(Description) ? Description : string.Empty;
	}

	/// <summary>
	/// MemberwiseClone copies every field shallowly, so Location, Address, Group, Tractor and
	/// Trailer stay shared with the original. Only the header is rebuilt, so edits to the clone's
	/// header values leave the original untouched.
	/// </summary>
	public object Clone()
	{
		var clone = (EquipmentDTO)MemberwiseClone();

		// Only the seven header properties listed here are carried into the new header. The
		// assignment goes through the EquipmentHeader setter, so it raises change notifications on
		// the clone when the new header compares unequal to the copied one.
		clone.EquipmentHeader = new()
		{
			HasDevice = EquipmentHeader.HasDevice,
			InitialMileage = EquipmentHeader.InitialMileage,
			Make = EquipmentHeader.Make,
			Model = EquipmentHeader.Model,
			SerialNumber = EquipmentHeader.SerialNumber,
			VehicleNumber = EquipmentHeader.VehicleNumber,
			YearOfManufacture = EquipmentHeader.YearOfManufacture
		};

		return clone;
	}

	#region -- EquipmentHeader(m) ---

	[XmlElement("EquipmentHeader")]
	public EquipmentHeaderDTO EquipmentHeader
	{
		get => equipmentHeader;
		set
		{
			// With two arguments this resolves to the static object.Equals, which treats two nulls
			// as equal and otherwise defers to the header type's own Equals.
			if (!Equals(equipmentHeader, value))
			{
				equipmentHeader = value;

				// TitleWithVehicleNumber is built from the header's vehicle number, so it has to
				// be re-announced whenever the header object is replaced.
				RaisePropertyChanged(nameof(TitleWithVehicleNumber));
				RaisePropertyChanged(nameof(EquipmentHeader));
			}
		}
	}

	private EquipmentHeaderDTO equipmentHeader;
	#endregion

	#region -- Location(m) ---

	[XmlElement("Location")]
	public LocationDTO Location
	{
		get => location;
		set
		{
			if (!Equals(location, value))
			{
				location = value;

				// HasLocation is computed from Location, so bindings on it only refresh because of
				// this extra notification.
				RaisePropertyChanged(nameof(HasLocation));
				RaisePropertyChanged(nameof(Location));
			}
		}
	}

	private LocationDTO location;
	#endregion
	#region -- Angle(m) ---

	[XmlElement("Angle")]
	public short Angle
	{
		get => angle;
		set
		{
			if (angle != value)
			{
				angle = value;

				RaisePropertyChanged(nameof(Angle));
			}
		}
	}

	private short angle;
	#endregion

	#region -- EngineRunning(m) ---

	[XmlElement("EngineRunning")]
	public bool EngineRunning
	{
		get => engineRunning;
		set
		{
			if (engineRunning != value)
			{
				engineRunning = value;

				RaisePropertyChanged(nameof(EngineRunning));
			}
		}
	}

	private bool engineRunning;
	#endregion

	#region -- IsStationary(m) ---

	[XmlElement("IsStationary")]
	public bool IsStationary
	{
		get => isStationary;
		set
		{
			if(isStationary != value)
			{
				isStationary = value;

				RaisePropertyChanged(nameof(IsStationary));
			}
		}
	}

	private bool isStationary;
	#endregion

	#region -- EquipmentType(m) ---

	[XmlElement("EquipmentType")]
	public long EquipmentType
	{
		get => equipmentType;
		set
		{
			if (equipmentType != value)
			{
				equipmentType = value;

				// IconGlyph is stored, while Glyph is recomputed from EquipmentType on every read.
				// Setting IconGlyph raises its own notification, and Glyph is notified here so
				// views bound to either one see the new type.
				IconGlyph = equipmentType.GetVehicleIcon().Item1;
				RaisePropertyChanged(nameof(Glyph));
				RaisePropertyChanged(nameof(EquipmentType));
			}
		}
	}

	private long equipmentType;
	#endregion

	#region -- PrivateMode(m) ---

	[XmlElement("PrivateMode")]
	public bool PrivateMode
	{
		get => privateMode;
		set
		{
			if (privateMode != value)
			{
				privateMode = value;

				RaisePropertyChanged(nameof(PrivateMode));
			}
		}
	}

	private bool privateMode;
	#endregion

	#region -- HidePrivate(m) ---

	[XmlElement("HidePrivate")]
	public bool HidePrivate
	{
		get => hidePrivate;
		set
		{
			if (hidePrivate != value)
			{
				hidePrivate = value;

				RaisePropertyChanged(nameof(HidePrivate));
			}
		}
	}

	private bool hidePrivate;
	#endregion

	#region -- ConnectedNavigation(m) ---

	[XmlElement("ConnectedNavigation")]
	public bool ConnectedNavigation
	{
		get => connectedNavigation;
		set
		{
			if (connectedNavigation != value)
			{
				connectedNavigation = value;

				RaisePropertyChanged(nameof(ConnectedNavigation));
			}
		}
	}

	private bool connectedNavigation;
	#endregion
	#region -- Speed(m) ---

	[XmlElement("Speed")]
	public short Speed
	{
		get => speed;
		set
		{
			if (speed != value)
			{
				speed = value;

				RaisePropertyChanged(nameof(Speed));
			}
		}
	}

	private short speed;
	#endregion

	#region -- Description(m) ---

	[XmlElement("Description")]
	public string Description
	{
		get => description;
		set
		{
			// Ordinal comparison means null and "" count as different, so switching between them
			// still raises a notification. Two nulls compare equal and raise nothing.
			if (!string.Equals(description, value, StringComparison.Ordinal))
			{
				description = value;

				RaisePropertyChanged(nameof(Description));
			}
		}
	}

	private string description;
	#endregion

	#region -- Odometer(m) ---

	[XmlElement("Odometer")]
	public decimal Odometer
	{
		get => odometer;
		set
		{
			// decimal.Equals compares numeric value, so assigning 1.00 over 1.0 is not a change
			// and raises no notification.
			if (!decimal.Equals(odometer, value))
			{
				odometer = value;

				RaisePropertyChanged(nameof(Odometer));
			}
		}
	}

	private decimal odometer;
	#endregion

	#region -- DriverId(m) ---

	[XmlElement("DriverId")]
	public long DriverId
	{
		get => driverId;
		set
		{
			if (driverId != value)
			{
				driverId = value;

				RaisePropertyChanged(nameof(DriverId));
			}
		}
	}

	private long driverId;
	#endregion

	#region -- DriverNumber(m) ---

	[XmlElement("DriverNumber")]
	public int DriverNumber
	{
		get => driverNumber;
		set
		{
			if (driverNumber != value)
			{
				driverNumber = value;

				RaisePropertyChanged(nameof(DriverNumber));
			}
		}
	}

	private int driverNumber;
	#endregion

	#region -- ExpenseAmountInCents(m) ---

	[XmlElement("ExpenseAmountInCents")]
	public int ExpenseAmountInCents
	{
		get => expenseAmountInCents;
		set
		{
			if (expenseAmountInCents != value)
			{
				expenseAmountInCents = value;

				RaisePropertyChanged(nameof(ExpenseAmountInCents));
			}
		}
	}

	private int expenseAmountInCents;
	#endregion

	#region -- DriverName(m) ---

	[XmlElement("DriverName")]
	public string DriverName
	{
		get => driverName;
		set
		{
			if (!string.Equals(driverName, value, StringComparison.Ordinal))
			{
				driverName = value;

				RaisePropertyChanged(nameof(DriverName));
			}
		}
	}

	private string driverName;
	#endregion

	#region -- WorkingStatus(m) ---

	[XmlElement("WorkingStatus")]
	public WorkingStatusEnum WorkingStatus
	{
		get => workingStatus;
		set
		{
			if (workingStatus != value)
			{
				workingStatus = value;

				// The property name is passed as a literal here rather than through nameof, so it
				// must be kept in step by hand if the property is renamed.
				RaisePropertyChanged("WorkingStatus");
			}
		}
	}

	private WorkingStatusEnum workingStatus;
	#endregion
	#region -- DriverStatus(m) ---

	[XmlElement("DriverStatus")]
	public string DriverStatus
	{
		get => driverStatus;
		set
		{
			if (!string.Equals(driverStatus, value, StringComparison.Ordinal))
			{
				driverStatus = value;

				RaisePropertyChanged(nameof(DriverStatus));
			}
		}
	}

	private string driverStatus;
	#endregion

	#region -- Driving time(m) ---

	/// <summary>
	/// The XML element name differs from the property name, so serialized data uses "DrivingTime"
	/// while code uses DriverDrivingTime.
	/// </summary>
	[XmlElement("DrivingTime")]
	public int DriverDrivingTime
	{
		get => driverDrivingTime;
		set
		{
			if (driverDrivingTime != value)
			{
				driverDrivingTime = value;

				RaisePropertyChanged(nameof(DriverDrivingTime));
			}
		}
	}

	private int driverDrivingTime;
	#endregion
	#region -- Driving time current week(m) ---

	/// <summary>
	/// Serialized under "DrivingTimeCurrentWeek", not under the property's name.
	/// </summary>
	[XmlElement("DrivingTimeCurrentWeek")]
	public int DriverDrivingTimeCurrentWeek
	{
		get => driverDrivingTimeCurrentWeek;
		set
		{
			if (driverDrivingTimeCurrentWeek != value)
			{
				driverDrivingTimeCurrentWeek = value;

				RaisePropertyChanged(nameof(DriverDrivingTimeCurrentWeek));
			}
		}
	}

	private int driverDrivingTimeCurrentWeek;
	#endregion

	#region -- Driving time current and previous week(m) ---

	/// <summary>
	/// Serialized under "DrivingTimeCurrentAndPreviousWeek", not under the property's name.
	/// </summary>
	[XmlElement("DrivingTimeCurrentAndPreviousWeek")]
	public int DriverDrivingTimeCurrentAndPreviousWeek
	{
		get => driverDrivingTimeCurrentAndPreviousWeek;
		set
		{
			if (driverDrivingTimeCurrentAndPreviousWeek != value)
			{
				driverDrivingTimeCurrentAndPreviousWeek = value;

				RaisePropertyChanged(nameof(DriverDrivingTimeCurrentAndPreviousWeek));
			}
		}
	}

	private int driverDrivingTimeCurrentAndPreviousWeek;
	#endregion

	#region -- The driver's time related states(m) ---

	/// <summary>
	/// Serialized under "TimeRelatedStates", not under the property's name.
	/// </summary>
	[XmlElement("TimeRelatedStates")]
	public TimeRelatedStates DriverTimeRelatedState
	{
		get => driverTimeRelatedState;
		set
		{
			if (driverTimeRelatedState != value)
			{
				driverTimeRelatedState = value;

				RaisePropertyChanged(nameof(DriverTimeRelatedState));
			}
		}
	}

	private TimeRelatedStates driverTimeRelatedState;
	#endregion

	#region -- CoDriverId(m) ---

	[XmlElement("CoDriverId")]
	public long CoDriverId
	{
		get => coDriverId;
		set
		{
			if (coDriverId != value)
			{
				coDriverId = value;

				// Passed as a literal name, like WorkingStatus, so a rename has to update this
				// string too.
				RaisePropertyChanged("CoDriverId");
			}
		}
	}

	private long coDriverId;
	#endregion

	#region -- CoDriverName(m) ---

	[XmlElement("CoDriverName")]
	public string CoDriverName
	{
		get => coDriverName;
		set
		{
			if (!string.Equals(coDriverName, value, StringComparison.Ordinal))
			{
				coDriverName = value;

				// Passed as a literal name, like WorkingStatus, so a rename has to update this
				// string too.
				RaisePropertyChanged("CoDriverName");
			}
		}
	}

	private string coDriverName;
	#endregion

	#region -- Latency(m) ---

	[XmlElement("Latency")]
	public long Latency
	{
		get => latency;
		set
		{
			if (latency != value)
			{
				latency = value;

				RaisePropertyChanged(nameof(Latency));
			}
		}
	}

	private long latency;
	#endregion

	#region -- LastRide(m) ---

	[XmlElement("LastRide")]
	public long LastRide
	{
		get => lastRide;
		set
		{
			if (lastRide != value)
			{
				lastRide = value;

				RaisePropertyChanged(nameof(LastRide));
			}
		}
	}

	private long lastRide;
	#endregion

	#region -- Address(m) ---

	[XmlElement("Address")]
	public AddressDTO Address
	{
		get => address;
		set
		{
			if (!Equals(address, value))
			{
				address = value;

				RaisePropertyChanged(nameof(Address));
			}
		}
	}

	private AddressDTO address;
	#endregion
	#region -- Group(m) ---

	[XmlElement("Group")]
	public GroupDTO Group
	{
		get => group;
		set
		{
			if (!Equals(group, value))
			{
				group = value;

				RaisePropertyChanged(nameof(Group));
			}
		}
	}

	private GroupDTO group;
	#endregion

	#region -- MapIconId(m) ---

	/// <summary>
	/// Written as an attribute "mapIconId" on the Equipment element rather than as a child element,
	/// as are the next two values and Id.
	/// </summary>
	[XmlAttribute("mapIconId")]
	public long MapIconId
	{
		get => mapIconId;
		set
		{
			if (mapIconId != value)
			{
				mapIconId = value;

				RaisePropertyChanged(nameof(MapIconId));
			}
		}
	}

	private long mapIconId;
	#endregion

	#region -- MapIconDocumentId(m) ---

	[XmlAttribute("mapIconDocumentId")]
	public long MapIconDocumentId
	{
		get => mapIconDocumentId;
		set
		{
			if (mapIconDocumentId != value)
			{
				mapIconDocumentId = value;

				RaisePropertyChanged(nameof(MapIconDocumentId));
			}
		}
	}

	private long mapIconDocumentId;
	#endregion

	#region -- UpdateInterval(m) ---

	[XmlAttribute("updateInterval")]
	public int UpdateInterval
	{
		get => updateInterval;
		set
		{
			if (updateInterval != value)
			{
				updateInterval = value;

				RaisePropertyChanged(nameof(UpdateInterval));
			}
		}
	}

	private int updateInterval;
	#endregion

	#region -- IsStatic(m) ---

	[XmlElement("IsStatic")]
	public bool IsStatic
	{
		get => isStatic;
		set
		{
			if (isStatic != value)
			{
				isStatic = value;

				RaisePropertyChanged(nameof(IsStatic));
			}
		}
	}

	private bool isStatic;
	#endregion

	#region -- DateExpired(m) ---

	[XmlElement("DateExpired")]
	public DateTime? DateExpired
	{
		get => dateExpired;
		set
		{
			// Nullable.Equals treats two nulls as equal and null against any value as unequal.
			// Clearing a set date therefore raises a notification.
			if (!Nullable.Equals(dateExpired, value))
			{
				dateExpired = value;

				RaisePropertyChanged(nameof(DateExpired));
			}
		}
	}

	private DateTime? dateExpired;
	#endregion

	#region -- HasCertification(m) ---

	[XmlElement("HasCertification")]
	public bool HasCertification
	{
		get => hasCertification;
		set
		{
			if (hasCertification != value)
			{
				hasCertification = value;

				RaisePropertyChanged(nameof(HasCertification));
			}
		}
	}

	private bool hasCertification;
	#endregion
	#region -- AlwaysShowLabels(m) ---

	[XmlElement("AlwaysShowLabels")]
	public bool AlwaysShowLabels
	{
		get => alwaysShowLabels;
		set
		{
			if (alwaysShowLabels != value)
			{
				alwaysShowLabels = value;

				RaisePropertyChanged(nameof(AlwaysShowLabels));
			}
		}
	}

	private bool alwaysShowLabels;
	#endregion

	#region -- MapDisplayMode(m) ---

	[XmlElement("MapDisplayMode")]
	public string MapDisplayMode
	{
		get => mapDisplayMode;
		set
		{
			if (!string.Equals(mapDisplayMode, value, StringComparison.Ordinal))
			{
				mapDisplayMode = value;

				RaisePropertyChanged(nameof(MapDisplayMode));
			}
		}
	}

	private string mapDisplayMode;
	#endregion

	#region -- ServiceDistanceInKilometers(m) ---

	[XmlElement("ServiceDistanceInKilometers")]
	public long? ServiceDistanceInKilometers
	{
		get => serviceDistanceInKilometers;
		set
		{
			if (!Nullable.Equals(serviceDistanceInKilometers, value))
			{
				serviceDistanceInKilometers = value;

				RaisePropertyChanged(nameof(ServiceDistanceInKilometers));
			}
		}
	}

	private long? serviceDistanceInKilometers;
	#endregion

	#region -- FuelLevelPercentage(m) ---

	[XmlElement("FuelLevelPercentage")]
	public long? FuelLevelPercentage
	{
		get => fuelLevelPercentage;
		set
		{
			if (!Nullable.Equals(fuelLevelPercentage, value))
			{
				fuelLevelPercentage = value;

				RaisePropertyChanged(nameof(FuelLevelPercentage));
			}
		}
	}

	private long? fuelLevelPercentage;
	#endregion

	#region -- ActiveLampsAndWarnings(m) ---

	[XmlElement("ActiveLampsAndWarnings")]
	public string ActiveLampsAndWarnings
	{
		get => activeLampsAndWarnings;
		set
		{
			if (!string.Equals(activeLampsAndWarnings, value, StringComparison.Ordinal))
			{
				activeLampsAndWarnings = value;

				RaisePropertyChanged(nameof(ActiveLampsAndWarnings));
			}
		}
	}

	private string activeLampsAndWarnings;
	#endregion

	#region -- ActiveDtcs(m) ---

	[XmlElement("ActiveDtcs")]
	public int? ActiveDtcs
	{
		get => activeDtcs;
		set
		{
			if (!Nullable.Equals(activeDtcs, value))
			{
				activeDtcs = value;

				RaisePropertyChanged(nameof(ActiveDtcs));
			}
		}
	}

	private int? activeDtcs;
	#endregion

	#region -- Tractor(m) ---

	[XmlElement("Tractor")]
	public EquipmentResourceDTO Tractor
	{
		get => tractor;
		set
		{
			if (!Equals(tractor, value))
			{
				tractor = value;

				RaisePropertyChanged(nameof(Tractor));
			}
		}
	}

	private EquipmentResourceDTO tractor;
	#endregion

	#region -- Trailer(m) ---

	[XmlElement("Trailer")]
	public EquipmentResourceDTO Trailer
	{
		get => trailer;
		set
		{
			if (!Equals(trailer, value))
			{
				trailer = value;

				RaisePropertyChanged(nameof(Trailer));
			}
		}
	}

	private EquipmentResourceDTO trailer;
	#endregion

	#region -- FmsSignals(m) ---

	[XmlElement("FmsSignals")]
	public bool FmsSignals
	{
		get => fmsSignals;
		set
		{
			if (fmsSignals != value)
			{
				fmsSignals = value;

				RaisePropertyChanged(nameof(FmsSignals));
			}
		}
	}

	private bool fmsSignals;
	#endregion

	#region -- EngineTotalHoursOfOperation(m) ---

	[XmlElement("EngineTotalHoursOfOperation")]
	public decimal? EngineTotalHoursOfOperation
	{
		get => engineTotalHoursOfOperation;
		set
		{
			if (!Nullable.Equals(engineTotalHoursOfOperation, value))
			{
				engineTotalHoursOfOperation = value;

				RaisePropertyChanged(nameof(EngineTotalHoursOfOperation));
			}
		}
	}

	private decimal? engineTotalHoursOfOperation;
	#endregion

	#region -- IsAplicom(m) ---

	[XmlElement("IsAplicom")]
	public bool IsAplicom
	{
		get => isAplicom;
		set
		{
			if (isAplicom != value)
			{
				isAplicom = value;

				RaisePropertyChanged(nameof(IsAplicom));
			}
		}
	}

	private bool isAplicom;
	#endregion
	#region -- Title(p) ---

	/// <summary>
	/// JsonIgnore keeps this out of JSON. Because it only has a getter, XmlSerializer skips it as
	/// well. Its text always matches ToString.
	/// </summary>
	[JsonIgnore]
	public string Title => ToString();

	#endregion

	/// <summary>
	/// Uses a null-conditional read, so it yields null when the header is null instead of throwing,
	/// unlike TitleWithVehicleNumber.
	/// </summary>
	[JsonIgnore]
	public string RegistrationNumber => EquipmentHeader?.SerialNumber;

	#region -- TitleWithVehicleNumber(p) ---

	/// <summary>
	/// For example, serial number "AB-12" with vehicle number 7 gives "AB-12 (7)". Without a serial
	/// number or description the result starts with an empty title, as in " (7)".
	/// </summary>
	[JsonIgnore]
	public string TitleWithVehicleNumber => $"{ToString()} ({EquipmentHeader.VehicleNumber})";

	#endregion
	#region -- SignalLabel(p) ---

	/// <summary>
	/// JsonIgnore only affects JSON. XmlSerializer still writes public read-write properties unless
	/// they are marked XmlIgnore, and this one has a public setter.
	/// </summary>
	[JsonIgnore]
	public string SignalLabel
	{
		get => signalLabel;
		set
		{
			if (!string.Equals(signalLabel, value, StringComparison.Ordinal))
			{
				signalLabel = value;
				RaisePropertyChanged(nameof(SignalLabel));
			}
		}
	}

	private string signalLabel;
	#endregion

	#region -- HasLocation(p) ---

	/// <summary>
	/// A zero latitude and zero longitude together count as no location, while latitude 0 with
	/// longitude 5 counts as one. A null Location also gives false.
	/// </summary>
	[JsonIgnore]
	public bool HasLocation => Location is not null && (Location.Latitude != default(decimal) || Location.Longitude != default(decimal));

	#endregion

	#region -- IsAdded(p) ---

	/// <summary>
	/// Three states: null is kept distinct from false, and Nullable.Equals raises a notification
	/// when moving between null and either value.
	/// </summary>
	[JsonIgnore]
	public bool? IsAdded
	{
		get => isAdded;
		set
		{
			if (!Nullable.Equals(isAdded, value))
			{
				isAdded = value;

				RaisePropertyChanged(nameof(IsAdded));
			}
		}
	}

	private bool? isAdded;
	#endregion

	#region -- Glyph(p) ---

	/// <summary>
	/// Computed on each read from the same lookup the EquipmentType setter uses for IconGlyph, so
	/// the two agree whenever IconGlyph has been refreshed.
	/// </summary>
	[JsonIgnore]
	public string Glyph => this.EquipmentType.GetVehicleIcon().Item1;

	#endregion

	#region -- Color(p) ---

	[JsonIgnore]
	public Microsoft.Maui.Graphics.Color Color
	{
		get => color;
		set
		{
			// Uses static object.Equals, so replacing a null color with a color, or the reverse,
			// counts as a change.
			if (!Equals(color, value))
			{
				color = value;

				RaisePropertyChanged(nameof(Color));
			}
		}
	}

	private Microsoft.Maui.Graphics.Color color;
	#endregion

	#region -- Mileage(p) ---

	/// <summary>
	/// The setter is internal, so only code in this assembly can assign it. XmlSerializer needs a
	/// public setter to write a property, so it skips this one.
	/// </summary>
	[JsonIgnore]
	public decimal Mileage
	{
		get => mileage;
		internal set
		{
			if (!decimal.Equals(mileage, value))
			{
				mileage = value;

				RaisePropertyChanged(nameof(Mileage));
			}
		}
	}

	private decimal mileage;
	#endregion

	#region -- LocationString(p) ---

	[JsonIgnore]
	public string LocationString
	{
		get => locationString;
		internal set
		{
			if (!string.Equals(locationString, value, StringComparison.Ordinal))
			{
				locationString = value;

				RaisePropertyChanged(nameof(LocationString));
			}
		}
	}

	private string locationString;
	#endregion

	#region -- LastUpdateString(p) ---

	[JsonIgnore]
	public string LastUpdateString
	{
		get => lastUpdateString;
		internal set
		{
			if (!string.Equals(lastUpdateString, value, StringComparison.Ordinal))
			{
				lastUpdateString = value;

				RaisePropertyChanged(nameof(LastUpdateString));
			}
		}
	}

	private string lastUpdateString;
	#endregion

	#region -- LastTripDateTime(p) ---

	[JsonIgnore]
	public DateTime LastTripDateTime
	{
		get => lastTripDateTime;
		internal set
		{
			// DateTime.Equals compares ticks only, so two values with the same ticks but a
			// different Kind raise no notification.
			if (!DateTime.Equals(lastTripDateTime, value))
			{
				lastTripDateTime = value;

				RaisePropertyChanged(nameof(LastTripDateTime));
			}
		}
	}

	private DateTime lastTripDateTime;
	#endregion

	#region -- Signal(p) ---

	[JsonIgnore]
	public string Signal
	{
		get => signal;
		internal set
		{
			if (!string.Equals(signal, value, StringComparison.Ordinal))
			{
				signal = value;

				RaisePropertyChanged(nameof(Signal));
			}
		}
	}

	private string signal;
	#endregion

	#region -- IconGlyph(p) ---

	[JsonIgnore]
	public string IconGlyph
	{
		get => iconGlyph;
		// Private, so it is only assigned from the constructor and the EquipmentType setter,
		// keeping it tied to the equipment type.
		private set
		{
			if (!string.Equals(iconGlyph, value, StringComparison.Ordinal))
			{
				iconGlyph = value;

				RaisePropertyChanged(nameof(IconGlyph));
			}
		}
	}

	private string iconGlyph;
	#endregion
	#region -- RegisteredVehicleType(p) ---

	[JsonIgnore]
	public AdministrationType RegisteredVehicleType
	{
		get => registeredVehicleType;
		set
		{
			if (registeredVehicleType != value)
			{
				registeredVehicleType = value;

				RaisePropertyChanged(nameof(RegisteredVehicleType));
			}
		}
	}

	private AdministrationType registeredVehicleType;
	#endregion

	#region -- IsSelected(p) ---

	[JsonIgnore]
	public bool IsSelected
	{
		get => isSelected;
		set
		{
			if (isSelected != value)
			{
				isSelected = value;

				RaisePropertyChanged(nameof(IsSelected));
			}
		}
	}

	private bool isSelected;
	#endregion

	#region -- Id(p) ---

	/// <summary>
	/// Serialized as the "id" attribute on the Equipment element.
	/// </summary>
	[XmlAttribute("id")]
	public long Id
	{
		get => id;
		set
		{
			if (id != value)
			{
				id = value;
				RaisePropertyChanged(nameof(Id));
			}
		}
	}

	private long id;

	#endregion

	/// <summary>
	/// Runs the setters for each of these assignments, so change notifications fire during
	/// construction while nothing is subscribed yet.
	/// </summary>
	public EquipmentDTO()
	{
		// Creating the nested DTOs up front lets Equals, ToString and TitleWithVehicleNumber read
		// the header without null checks on a freshly built object. Deserialization can still
		// replace these objects later.
		EquipmentHeader = new();
		Location = new();
		Address = new();
		Group = new();

		// Starts at -1 rather than the field's default of 0. The setter sees a change from 0 and
		// stores the value.
		DriverId = -1;
		CoDriverId = -1;
		// Set explicitly so a new object starts at Unknown rather than whatever the enum's zero
		// value is.
		WorkingStatus = WorkingStatusEnum.Unknown;

		// EquipmentType is still 0 here, so its setter has never run and would not run for 0.
		// Without this line IconGlyph would stay null until EquipmentType changes to a nonzero
		// value.
		IconGlyph = EquipmentType.GetVehicleIcon().Item1;
	}
}
