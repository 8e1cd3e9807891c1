using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto
{
    [XmlRoot("Location"), XmlType("Location")]
    public class LocationDTO
    {
        [XmlElement("Latitude")]
        public decimal Latitude { get; set; }

        [JsonIgnore]
        public double LatitudeDouble => decimal.ToDouble(Latitude);

        [XmlElement("Longitude")]
        public decimal Longitude { get; set; }

        [JsonIgnore]
        public double LongitudeDouble => decimal.ToDouble(Longitude);

        [XmlElement("Altitude")]
        public decimal Altitude { get; set; }

        [XmlIgnore]
        public DateTime? DateTime { get; set; }

        [XmlAttribute("datetime"), JsonIgnore, Newtonsoft.Json.JsonIgnore]
        public System.DateTime DateTimeXml
        {
            get => DateTime.GetValueOrDefault();
            set => DateTime = value;
        }

        public bool ShouldSerializeDateTimeXml() => DateTime.HasValue;

        [XmlAttribute("Remarks")]
        public string Remarks { get; set; }

        [XmlAttribute("Reason")]
        public string Reason { get; set; }

        [XmlAttribute("EncodedGeofence")]
        public string EncodedGeofence { get; set; }

        [XmlAttribute("Radius")]
        public double Radius { get; set; }

        [XmlElement("Type")]
        public LocationTypeDTO Type { get; set; }

        [XmlElement("AreaType")]
        public LocationAreaTypeDTO AreaType { get; set; }

        public bool IsChanged(LocationDTO other)
        {
            return Latitude != other.Latitude ||
                   Longitude != other.Longitude ||
                   Altitude != other.Altitude;
        }

        /// <summary>
        /// Validates if the latitude and longitude are within the valid range.
        /// </summary>
        /// <returns><c>true</c> if the location is valid; otherwise, <c>false</c>.</returns>
        public bool IsValidLocation()
        {
            // Check if latitude is within the valid range of -90 to 90
            bool isLatitudeValid = Math.Abs(Latitude) <= 90;

            // Check if longitude is within the valid range of -180 to 180
            bool isLongitudeValid = Math.Abs(Longitude) <= 180;

            // Check that neither latitude nor longitude is zero
            bool isLocationSet = Latitude != 0 && Longitude != 0;

            return isLatitudeValid && isLongitudeValid && isLocationSet;
        }
    }
}
