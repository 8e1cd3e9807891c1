/*
 * Holds one ride (trip) as a data transfer object that is serialized to XML as a "Ride" element
 * and also acts as a bindable view model through BaseViewModel. Every stored property follows the
 * same pattern: a backing field, a setter that returns early when the value is unchanged, then
 * RaisePropertyChanged for the property and for each computed display property that reads it. The
 * display properties (addresses, cities, times, duration, distance and fuel text) read From and To
 * and substitute "?" or an empty string for missing data, so the UI can bind to them directly.
 * Clone, Equals and GetHashCode compare or copy rides by their From/To details and editable fields
 * rather than by identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Views;
using Newtonsoft.Json;

namespace EvdeVik.ApiService.Dto
{
    [XmlRoot("Ride")]
    [XmlType("Ride")]
    public class RideDTO : BaseViewModel
    {
        /// <summary>
        /// Threshold for the combined length of street address plus city in DepartedString and
        /// ArrivedString; above it the street part may be shortened.
        /// </summary>
        private const int _max_address_length = 35;

        /// <summary>
        /// Second condition for shortening: the street address alone must also be longer than this,
        /// so a short street with a long city name is left whole.
        /// </summary>
        private const int _max_street_length = 20;

        private long m_id;

        private long m_equipmentId;

        private int m_rideNumber;

        private decimal m_distance;

        private RideTypeDTO m_rideType;

        private FromToDTO m_from;

        private FromToDTO m_to;

        private string m_driverName;

        private long m_driverId;

        /// <summary>
        /// Backs the EncodedTrack property; the XML element name and the property name differ from
        /// this field name.
        /// </summary>
        private string m_route;

        /// <summary>
        /// Arrays are compared by reference in the RouteTicks setter, so assigning a new array with
        /// the same contents still raises a change notification.
        /// </summary>
        private long[] m_routeTicks;

        private string m_encodedSpeed;

        private string m_encodedTime;

        private string m_encodedPto;

        private EcoEventDTO[] m_events;

        private string m_customField;

        private string m_purpose;

        private string m_reason;

        private string m_contact;

        private string m_remarks;

        private bool m_isCorrection;

        private bool m_fixedMileage;

        private decimal m_correctionMileage;

        private string m_timestamp;

        private long m_ticks;

        private double m_stationaryTimeInHours;

        private double m_fuelUsedInLiters;

        private string m_licensePlate;

        private string m_routeDescription;

        private decimal m_routePlannerDistance;

        private List<TripAvlDTO> m_avlDto;

        private long m_tripTypeId;

        private decimal m_privateDetourKm;

        /// <summary>
        /// Selection state for list binding only; JsonIgnore keeps it out of Newtonsoft JSON, but
        /// it carries no XML attribute and so is not excluded from XML output.
        /// </summary>
        private bool m_isSelected;

        public RideDTO()
        {
            // From and To start as non-null objects because StartTime, EndTime, Duration and
            // ToString dereference them without a null check; the setters raise notifications even
            // during construction.
            From = new FromToDTO();
            To = new FromToDTO();
        }

        [XmlAttribute("id")]
        public long Id
        {
            get
            {
                return this.m_id;
            }
            set
            {
                // Equal values return before any notification, so bindings are not refreshed and
                // the PropertyChanged handlers do not run for a no-op assignment.
                if (this.m_id == value)
                {
                    return;
                }

                this.m_id = value;
                RaisePropertyChanged(nameof(Id));
            }
        }

        [XmlAttribute("EquipmentId")]
        public long EquipmentId
        {
            get
            {
                return this.m_equipmentId;
            }
            set
            {
                if (this.m_equipmentId == value)
                {
                    return;
                }

                this.m_equipmentId = value;
                RaisePropertyChanged(nameof(EquipmentId));
            }
        }

        [XmlElement("RideNumber")]
        public int RideNumber
        {
            get
            {
                return this.m_rideNumber;
            }
            set
            {
                if (this.m_rideNumber == value)
                {
                    return;
                }

                this.m_rideNumber = value;
                RaisePropertyChanged(nameof(RideNumber));
            }
        }

        [XmlElement("Distance")]
        public decimal Distance
        {
            get
            {
                return this.m_distance;
            }
            set
            {
                // decimal.Equals compares numerically, so 1.0m and 1.00m count as equal and do not
                // raise a notification even though their scale differs.
                if (decimal.Equals(this.m_distance, value))
                {
                    return;
                }

                this.m_distance = value;
                // Dependent display properties are notified together with Distance; a new computed
                // property that reads Distance must be added here or bound views will show a stale
                // value.
                RaisePropertyChanged(nameof(DistanceDisplay));
                RaisePropertyChanged(nameof(DistanceMilesDisplay));
                RaisePropertyChanged(nameof(AverageFuelUsed));
                RaisePropertyChanged(nameof(Distance));
            }
        }

        [XmlElement("RideType")]
        public RideTypeDTO RideType
        {
            get
            {
                return this.m_rideType;
            }
            set
            {
                if (this.m_rideType == value)
                {
                    return;
                }

                this.m_rideType = value;
                RaisePropertyChanged(nameof(RideType));
            }
        }

        [XmlElement("From")]
        public FromToDTO From
        {
            get
            {
                return this.m_from;
            }
            set
            {
                // object.Equals defers to whatever equality FromToDTO defines, so replacing From
                // with an equal object raises nothing.
                if (object.Equals(this.m_from, value))
                {
                    return;
                }

                // Every property derived from From is notified, because all of them read from the
                // replaced object; Duration and StartTimeEndTime also depend on To and are
                // notified from its setter too.
                this.m_from = value;
                RaisePropertyChanged(nameof(FromPostalCode));
                RaisePropertyChanged(nameof(FromAddress));
                RaisePropertyChanged(nameof(DepartedString));
                RaisePropertyChanged(nameof(FromCity));
                RaisePropertyChanged(nameof(FromCityToCity));
                RaisePropertyChanged(nameof(FromDescription));
                RaisePropertyChanged(nameof(StartTime));
                RaisePropertyChanged(nameof(StartTimeEndTime));
                RaisePropertyChanged(nameof(Duration));
                RaisePropertyChanged(nameof(From));
            }
        }

        [XmlElement("To")]
        public FromToDTO To
        {
            get
            {
                return this.m_to;
            }
            set
            {
                if (object.Equals(this.m_to, value))
                {
                    return;
                }

                this.m_to = value;
                RaisePropertyChanged(nameof(ToPostalCode));
                RaisePropertyChanged(nameof(ToAddress));
                RaisePropertyChanged(nameof(ArrivedString));
                RaisePropertyChanged(nameof(ToCity));
                RaisePropertyChanged(nameof(FromCityToCity));
                RaisePropertyChanged(nameof(ToDescription));
                RaisePropertyChanged(nameof(EndTime));
                RaisePropertyChanged(nameof(StartTimeEndTime));
                RaisePropertyChanged(nameof(Duration));
                RaisePropertyChanged(nameof(To));
            }
        }

        [XmlElement("DriverName")]
        public string DriverName
        {
            get
            {
                return this.m_driverName;
            }
            set
            {
                if (string.Equals(this.m_driverName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_driverName = value;
                RaisePropertyChanged(nameof(DriverName));
            }
        }

        [XmlElement("DriverId")]
        public long DriverId
        {
            get
            {
                return this.m_driverId;
            }
            set
            {
                if (this.m_driverId == value)
                {
                    return;
                }

                this.m_driverId = value;
                RaisePropertyChanged(nameof(DriverId));
            }
        }

        [XmlElement("EncodedTrack")]
        public string EncodedTrack
        {
            get
            {
                return this.m_route;
            }
            set
            {
                if (string.Equals(this.m_route, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_route = value;
                // Clearing the cached points forces the next read of Points to decode the new
                // track, so the decoded list always matches the current EncodedTrack.
                this.m_points = null;
                RaisePropertyChanged(nameof(Points));
                RaisePropertyChanged(nameof(EncodedTrack));
            }
        }

        [XmlElement("EncodedSpeed")]
        public string EncodedSpeed
        {
            get
            {
                return this.m_encodedSpeed;
            }
            set
            {
                if (string.Equals(this.m_encodedSpeed, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_encodedSpeed = value;
                RaisePropertyChanged(nameof(EncodedSpeed));
            }
        }

        [XmlElement("RouteTicks")]
        public long[] RouteTicks
        {
            get
            {
                return this.m_routeTicks;
            }
            set
            {
                // Reference comparison only: mutating the existing array in place never raises a
                // notification, and only assigning a different array does.
                if (object.Equals(this.m_routeTicks, value))
                {
                    return;
                }

                this.m_routeTicks = value;
                RaisePropertyChanged(nameof(RouteTicks));
            }
        }

        [XmlElement("EncodedTime")]
        public string EncodedTime
        {
            get
            {
                return this.m_encodedTime;
            }
            set
            {
                if (string.Equals(this.m_encodedTime, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_encodedTime = value;
                RaisePropertyChanged(nameof(EncodedTime));
            }
        }

        [XmlElement("EncodedPTO")]
        public string EncodedPTO
        {
            get
            {
                return this.m_encodedPto;
            }
            set
            {
                if (string.Equals(this.m_encodedPto, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_encodedPto = value;
                RaisePropertyChanged(nameof(EncodedPTO));
            }
        }

        [XmlArray("Events")]
        public EcoEventDTO[] Events
        {
            get
            {
                return this.m_events;
            }
            set
            {
                // Same reference rule as RouteTicks: only assigning a different array raises,
                // never an in-place edit of its elements.
                if (object.Equals(this.m_events, value))
                {
                    return;
                }

                this.m_events = value;
                RaisePropertyChanged(nameof(Events));
            }
        }

        [XmlElement("CustomField")]
        public string CustomField
        {
            get
            {
                return this.m_customField;
            }
            set
            {
                if (string.Equals(this.m_customField, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_customField = value;
                RaisePropertyChanged(nameof(CustomField));
            }
        }

        [XmlElement("Purpose")]
        public string Purpose
        {
            get
            {
                return this.m_purpose;
            }
            set
            {
                if (string.Equals(this.m_purpose, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_purpose = value;
                RaisePropertyChanged(nameof(Purpose));
            }
        }

        [XmlElement("Reason")]
        public string Reason
        {
            get
            {
                return this.m_reason;
            }
            set
            {
                if (string.Equals(this.m_reason, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_reason = value;
                RaisePropertyChanged(nameof(Reason));
            }
        }

        [XmlElement("Contact")]
        public string Contact
        {
            get
            {
                return this.m_contact;
            }
            set
            {
                if (string.Equals(this.m_contact, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_contact = value;
                RaisePropertyChanged(nameof(Contact));
            }
        }

        [XmlElement("Remarks")]
        public string Remarks
        {
            get
            {
                return this.m_remarks;
            }
            set
            {
                if (string.Equals(this.m_remarks, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_remarks = value;
                RaisePropertyChanged(nameof(Remarks));
            }
        }

        [XmlElement("IsCorrection")]
        public bool IsCorrection
        {
            get
            {
                return this.m_isCorrection;
            }
            set
            {
                if (this.m_isCorrection == value)
                {
                    return;
                }

                this.m_isCorrection = value;
                // DepartedString and ArrivedString return an empty string for correction rides, so
                // toggling this flag changes their output and they must be refreshed.
                RaisePropertyChanged(nameof(DepartedString));
                RaisePropertyChanged(nameof(ArrivedString));
                RaisePropertyChanged(nameof(IsCorrection));
            }
        }

        [XmlElement("FixedMileage")]
        public bool FixedMileage
        {
            get
            {
                return this.m_fixedMileage;
            }
            set
            {
                if (this.m_fixedMileage == value)
                {
                    return;
                }

                this.m_fixedMileage = value;
                RaisePropertyChanged(nameof(FixedMileage));
            }
        }

        [XmlElement("CorrectionMileage")]
        public decimal CorrectionMileage
        {
            get
            {
                return this.m_correctionMileage;
            }
            set
            {
                if (decimal.Equals(this.m_correctionMileage, value))
                {
                    return;
                }

                this.m_correctionMileage = value;
                RaisePropertyChanged(nameof(CorrectionMileage));
            }
        }

        [XmlElement("Timestamp")]
        public string Timestamp
        {
            get
            {
                return this.m_timestamp;
            }
            set
            {
                if (string.Equals(this.m_timestamp, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_timestamp = value;
                RaisePropertyChanged(nameof(Timestamp));
            }
        }

        [XmlElement("Ticks")]
        public long Ticks
        {
            get
            {
                return this.m_ticks;
            }
            set
            {
                if (this.m_ticks == value)
                {
                    return;
                }

                this.m_ticks = value;
                RaisePropertyChanged(nameof(Ticks));
            }
        }

        [XmlElement("StationaryTimeInHours")]
        public double StationaryTimeInHours
        {
            get
            {
                return this.m_stationaryTimeInHours;
            }
            set
            {
                // Exact double comparison; because NaN never equals itself, assigning NaN raises a
                // notification every time.
                if (this.m_stationaryTimeInHours == value)
                {
                    return;
                }

                this.m_stationaryTimeInHours = value;
                RaisePropertyChanged(nameof(StationaryTimeInHours));
            }
        }

        [XmlElement("FuelUsedInLiters")]
        public double FuelUsedInLiters
        {
            get
            {
                return this.m_fuelUsedInLiters;
            }
            set
            {
                if (this.m_fuelUsedInLiters == value)
                {
                    return;
                }

                this.m_fuelUsedInLiters = value;
                // AverageFuelUsed divides distance by this value, so it is refreshed whenever the
                // fuel amount changes.
                RaisePropertyChanged(nameof(AverageFuelUsed));
                RaisePropertyChanged(nameof(FuelUsedInLiters));
            }
        }

        [XmlElement("LicensePlate")]
        public string LicensePlate
        {
            get
            {
                return this.m_licensePlate;
            }
            set
            {
                if (string.Equals(this.m_licensePlate, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_licensePlate = value;
                RaisePropertyChanged(nameof(LicensePlate));
            }
        }

        [XmlElement("RouteDescription")]
        public string RouteDescription
        {
            get
            {
                return this.m_routeDescription;
            }
            set
            {
                if (string.Equals(this.m_routeDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.m_routeDescription = value;
                RaisePropertyChanged(nameof(RouteDescription));
            }
        }

        [XmlElement("RoutePlannerDistance")]
        public decimal RoutePlannerDistance
        {
            get
            {
                return this.m_routePlannerDistance;
            }
            set
            {
                if (decimal.Equals(this.m_routePlannerDistance, value))
                {
                    return;
                }

                this.m_routePlannerDistance = value;
                RaisePropertyChanged(nameof(RoutePlannerDistance));
            }
        }

        [XmlElement("AvlData")]
        public List<TripAvlDTO> AvlDTO
        {
            get
            {
                return this.m_avlDto;
            }
            set
            {
                // List<T> does not override Equals, so this is a reference comparison; adding or
                // removing items in the existing list raises nothing.
                if (object.Equals(this.m_avlDto, value))
                {
                    return;
                }

                this.m_avlDto = value;
                RaisePropertyChanged(nameof(AvlDTO));
            }
        }

        [XmlElement("TripType")]
        public long TripTypeId
        {
            get
            {
                return this.m_tripTypeId;
            }
            set
            {
                if (this.m_tripTypeId == value)
                {
                    return;
                }

                this.m_tripTypeId = value;
                RaisePropertyChanged(nameof(TripTypeId));
            }
        }

        [XmlElement("PrivateDetour")]
        public decimal PrivateDetourKm
        {
            get
            {
                return this.m_privateDetourKm;
            }
            set
            {
                if (decimal.Equals(this.m_privateDetourKm, value))
                {
                    return;
                }

                this.m_privateDetourKm = value;
                RaisePropertyChanged(nameof(PrivateDetourKm));
            }
        }

        /// <summary>
        /// Excluded from JSON only; the rest of the Newtonsoft attribute set is not used on this
        /// class.
        /// </summary>
        [JsonIgnore]
        public bool IsSelected
        {
            get
            {
                return this.m_isSelected;
            }
            set
            {
                if (this.m_isSelected == value)
                {
                    return;
                }

                this.m_isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public override string ToString()
        {
            // Reads To.Address and To.DateTime directly, so it throws if To has been set to null.
            return $"Distance: {this.Distance} Destination: {this.To.Address} Time: {this.To.DateTime}";
        }

        /// <summary>
        /// Gets the date to sort the ride on.
        /// </summary>
        public DateTime GetAnySortDate()
        {
            // Picks the first available date in order: departure time, arrival time, then the
            // arrival location's time; e.g. a ride with no From time but a To time of 14:00 sorts
            // on 14:00. With none of them set it returns DateTime.Now, so such rides sort as
            // current and their key changes between calls.
            return From?.DateTime ?? To?.DateTime ?? To?.Location?.DateTime ?? DateTime.Now;
        }

        public string DistanceDisplay
        {
            get
            {
                // Formats with two decimals in the current culture, e.g. 12.5 becomes "12.50 km",
                // or "12,50 km" in a culture that uses a comma separator.
                return this.Distance.ToString("0.00", System.Globalization.CultureInfo.CurrentCulture) + " km";
            }
        }

        public string DistanceMilesDisplay
        {
            get
            {
                // Distance is treated as kilometres and converted by the ConvertKmToMiles
                // extension before formatting with two decimals.
                return this.Distance.ConvertKmToMiles().ToString("0.00", System.Globalization.CultureInfo.CurrentCulture) + " Mi";
            }
        }

        public string FromPostalCode
        {
            get
            {
                // Returns "?" when From, its Address, or the postal code is null, so bound text is
                // never null.
                return this.From?.Address == null ? "?" : this.From.Address.PostalCode ?? "?";
            }

            set
            {
                // Compares against the getter, not the raw field, so assigning "?" while the
                // postal code is null counts as unchanged and writes nothing.
                if (string.Equals(this.FromPostalCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Writes through to the nested address object; From and its Address must be
                // non-null here, unlike in the getter, which tolerates nulls.
                this.From.Address.PostalCode = value;
                base.RaisePropertyChanged(nameof(FromPostalCode));
            }
        }

        public string ToPostalCode
        {
            get
            {
                return this.To?.Address == null ? "?" : this.To.Address.PostalCode ?? "?";
            }

            set
            {
                if (string.Equals(this.ToPostalCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.To.Address.PostalCode = value;
                base.RaisePropertyChanged(nameof(ToPostalCode));
            }
        }

        public string FromAddress
        {
            get
            {
                // An empty address string is shown as "?" as well as a null one, so DepartedString
                // always has a non-null street part to measure.
                return this.From?.Address == null ? "?" : string.IsNullOrEmpty(this.From.Address.Address) ? "?" : this.From.Address.Address;
            }

            set
            {
                if (string.Equals(this.FromAddress, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Changing the street text also changes DepartedString, which is built from it, so
                // both are notified.
                this.From.Address.Address = value;
                base.RaisePropertyChanged(nameof(FromAddress));
                RaisePropertyChanged(nameof(DepartedString));
            }
        }

        public string ToAddress
        {
            get
            {
                return this.To?.Address == null
                      ? "?"
                       : string.IsNullOrEmpty(this.To.Address.Address)
                        ? "?"
                         : this.To.Address.Address;
            }

            set
            {
                if (string.Equals(this.ToAddress, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.To.Address.Address = value;
                base.RaisePropertyChanged(nameof(ToAddress));
                RaisePropertyChanged(nameof(ArrivedString));
            }
        }

        public string FromCity
        {
            get
            {
                // Unlike the address and postal code getters, a null city is returned as null
                // rather than "?"; the display properties that use it guard against that
                // themselves.
                return this.From?.Address == null ? "?" : this.From.Address.City;
            }

            set
            {
                if (string.Equals(this.FromCity, value, StringComparison.Ordinal))
                {
                    return;
                }

                // FromCity feeds both the "city - city" text and DepartedString, so all three are
                // notified after the write.
                this.From.Address.City = value;
                base.RaisePropertyChanged(nameof(FromCity));
                RaisePropertyChanged(nameof(FromCityToCity));
                RaisePropertyChanged(nameof(DepartedString));
            }
        }

        public string ToCity
        {
            get
            {
                return this.To?.Address == null ? "?" : this.To.Address.City;
            }

            set
            {
                if (string.Equals(this.ToCity, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.To.Address.City = value;
                base.RaisePropertyChanged(nameof(ToCity));
                RaisePropertyChanged(nameof(FromCityToCity));
                RaisePropertyChanged(nameof(ArrivedString));
            }
        }

        public string FromDescription
        {
            get
            {
                // Only a null description becomes "?"; an empty description is returned as empty.
                return this.From?.Description == null ? "?" : this.From.Description;
            }

            set
            {
                if (string.Equals(this.FromDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.From.Description = value;
                base.RaisePropertyChanged(nameof(FromDescription));
            }
        }

        public string ToDescription
        {
            get
            {
                return this.To?.Description == null ? "?" : this.To.Description;
            }

            set
            {
                if (string.Equals(this.ToDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.To.Description = value;
                base.RaisePropertyChanged(nameof(ToDescription));
            }
        }

        /// <summary>
        /// Built from the getters, so a missing address shows "?" on that side while a null city
        /// shows as empty, e.g. "Utrecht - ".
        /// </summary>
        public string FromCityToCity => string.Format("{0} - {1}", this.FromCity, this.ToCity);

        /// <summary>
        /// Hour and minute in 24-hour form from the departure time, or "?" when it is unset; From
        /// itself must not be null.
        /// </summary>
        public string StartTime => !this.From.DateTime.HasValue ? "?" : this.From.DateTime.Value.ToString("HH:mm", System.Globalization.CultureInfo.CurrentCulture);

        public string EndTime => !this.To.DateTime.HasValue ? "?" : this.To.DateTime.Value.ToString("HH:mm", System.Globalization.CultureInfo.CurrentCulture);

        public string StartTimeEndTime => string.Format("{0} - {1}", this.StartTime, this.EndTime);

        public string Duration
        {
            get
            {
                // Shows "?" when either time is missing or when departure is later than arrival,
                // so a negative span is never formatted; e.g. 08:15 to 10:45 gives a 2 h 30 min
                // span passed to ToHoursAndMinutes.
                return !this.From.DateTime.HasValue || !this.To.DateTime.HasValue || this.From.DateTime.Value > this.To.DateTime.Value
                    ? "?"
                     : (this.To.DateTime.Value - this.From.DateTime.Value).ToHoursAndMinutes();
            }
        }

        public string DepartedString
        {
            get
            {
                // Correction rides have no meaningful departure location, so they show nothing
                // instead of "?".
                if (this.IsCorrection)
                {
                    return string.Empty;
                }

                // Count() enumerates the characters and equals the string length; FromAddress
                // never returns null, so this cannot throw.
                var addressLength = this.FromAddress.Count();
                var cityLength = (this.FromCity ?? string.Empty).Count();

                // Example: a 28-character street with a 12-character city gives 40 > 35 and 28 >
                // 20, so the street becomes its first 10 and last 10 characters joined by "..",
                // followed by ", " and the city.
                if (addressLength + cityLength > _max_address_length && addressLength > _max_street_length)
                {
                    // Ten characters from each end; the street is longer than 20 here, so both
                    // Substring calls stay inside the string and the two parts never overlap.
                    var s = 10;
                    return this.FromAddress.Substring(0, s) + ".." + this.FromAddress.Substring(addressLength - s, s) + ", " + this.FromCity;
                }

                // A null city concatenates as empty text, leaving a trailing ", " after the
                // street.
                return this.FromAddress + ", " + this.FromCity;
            }
        }

        public string AverageFuelUsed
        {
            get
            {
                // Distance per litre, not litres per distance: 120 km with 8 litres gives "15".
                // The negated comparison also returns empty for zero, negative and NaN fuel
                // values, which avoids dividing by zero.
                return !(this.FuelUsedInLiters > 0) ? string.Empty : string.Format("{0:0.##}", decimal.ToDouble(this.Distance) / this.FuelUsedInLiters);
            }
        }

        public string ArrivedString
        {
            get
            {
                // Same rule as DepartedString, applied to the arrival side.
                if (this.IsCorrection)
                {
                    return string.Empty;
                }

                var addressLength = this.ToAddress.Count();
                var cityLength = (this.ToCity ?? string.Empty).Count();

                // Same truncation rule as DepartedString: e.g. a 30-character street with a
                // 10-character city gives 40 > 35 and 30 > 20, so the street is cut to its first
                // and last 10 characters.
                if (addressLength + cityLength > _max_address_length && addressLength > _max_street_length)
                {
                    var s = 10;
                    return this.ToAddress.Substring(0, s) + ".." + this.ToAddress.Substring(addressLength - s, s) + ", " + this.ToCity;
                }

                return this.ToAddress + ", " + this.ToCity;
            }
        }

        /// <summary>
        /// Lazily filled cache of decoded track points; the EncodedTrack setter resets it to null.
        /// </summary>
        private List<TLatLong> m_points;

        [JsonIgnore]
        public List<TLatLong> Points
        {
            get
            {
                // Decodes only when the cache is null, so repeated reads reuse the same list; if
                // decoding yields null the decode runs again on every read.
                if (this.m_points == null)
                {
                    this.m_points = this.m_points = this.EncodedTrack.DecodeLine();
                }

                return this.m_points;
            }
        }

        public object Clone()
        {
            // MemberwiseClone copies every field, so reference fields such as RideType, Events,
            // RouteTicks, AvlDTO and the cached points stay shared between the original and the
            // clone.
            var temp = (RideDTO)this.MemberwiseClone();

            // From and To are rebuilt with fresh FromToDTO and AddressDTO objects so that edits to
            // the clone's addresses and times leave the original untouched. This reads
            // From.Address and To.Address directly, so both must be non-null, and assigning
            // through the setters raises notifications on the clone.
            temp.From = new FromToDTO
            {
                Address = new AddressDTO
                {
                    Address = this.From.Address.Address,
                    City = this.From.Address.City,
                    PostalCode = this.From.Address.PostalCode,
                    Country = this.From.Address.Country,
                    Latitude = this.From.Address.Latitude,
                    Longitude = this.From.Address.Longitude
                },
                DateTime = this.From.DateTime,
                Description = this.From.Description,
                Odometer = this.From.Odometer
            };

            temp.To = new FromToDTO
            {
                Address = new AddressDTO
                {
                    Address = this.To.Address.Address,
                    City = this.To.Address.City,
                    PostalCode = this.To.Address.PostalCode,
                    Country = this.To.Address.Country,
                    Latitude = this.To.Address.Latitude,
                    Longitude = this.To.Address.Longitude
                },
                DateTime = this.To.DateTime,
                Description = this.To.Description,
                Odometer = this.To.Odometer
            };

            return temp;
        }

        public override int GetHashCode()
        {
            // The values are packed into a ValueTuple whose hash combines each element's own hash,
            // so the result depends on how FromToDTO parts, AddressDTO and RideTypeDTO define
            // their hashes.
            return (From.Address, From.Address, From.Description, From.Odometer, To.Address, To.DateTime, To.Odometer, EquipmentId, DriverId, DriverName, Distance, EncodedTrack, Reason, Contact, Remarks, RouteDescription, RideType, IsCorrection, CorrectionMileage, FixedMileage, TripTypeId, PrivateDetourKm).GetHashCode();
        }

        public Boolean Equals(RideDTO clone)
        {
            return Equals(clone, false);
        }

        /// <summary>
        /// Compares field by field: Id, RideNumber, Timestamp, Ticks, Purpose, CustomField, the
        /// encoded speed, time and PTO strings, events, RideType and the coordinates are not part
        /// of the comparison. With excludeDates true, two rides that differ only in departure or
        /// arrival time are treated as equal.
        /// </summary>
        public Boolean Equals(RideDTO clone, Boolean excludeDates = false)
        {
            // A null argument is unequal; a non-null argument must have non-null From, To and
            // Address objects, or the comparison below throws.
            if (clone == null)
            {
                return false;
            }

            // String comparisons use == and so are ordinal and treat two nulls as equal; the
            // nullable DateTime comparisons are also true when both sides are unset.
            if (this.From.Address.Address == clone.From.Address.Address &&
                this.From.Address.City == clone.From.Address.City &&
                this.From.Address.PostalCode == clone.From.Address.PostalCode &&
                this.From.Address.Country == clone.From.Address.Country &&
                    (excludeDates || this.From.DateTime == clone.From.DateTime) &&
                this.From.Description == clone.From.Description &&
                this.From.Odometer == clone.From.Odometer &&
                this.To.Address.Address == clone.To.Address.Address &&
                this.To.Address.City == clone.To.Address.City &&
                this.To.Address.PostalCode == clone.To.Address.PostalCode &&
                this.To.Address.Country == clone.To.Address.Country &&
                    (excludeDates || this.To.DateTime == clone.To.DateTime) &&
                this.To.Description == clone.To.Description &&
                this.To.Odometer == clone.To.Odometer &&
                this.EquipmentId == clone.EquipmentId &&
                this.DriverId == clone.DriverId &&
                this.DriverName == clone.DriverName &&
                this.Distance == clone.Distance &&
                this.EncodedTrack == clone.EncodedTrack &&
                this.Reason == clone.Reason &&
                this.Contact == clone.Contact &&
                this.Remarks == clone.Remarks &&
                this.RouteDescription == clone.RouteDescription &&
                this.IsCorrection == clone.IsCorrection &&
                this.CorrectionMileage == clone.CorrectionMileage &&
                this.FixedMileage == clone.FixedMileage &&
                this.TripTypeId == clone.TripTypeId &&
                this.PrivateDetourKm == clone.PrivateDetourKm)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
