/*
 * Describes one driving event for XML or JSON transfer: its type, value, location and timestamp
 * ticks, plus three display fields that are kept out of JSON.
 */
using EvdeVik.ApiService.Dto;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto
{
    [XmlRoot("Event")]
    [XmlType("Event")]
    public class EcoEventDTO
    {
        /// <summary>
        /// Location starts non-null, so code reading a newly built event can reach its fields
        /// without a null check.
        /// </summary>
        public EcoEventDTO()
        {
            Location = new LocationDTO();
        }
        [XmlElement("Type")]
        public EcoEventTypeDTO Type { get; set; }

        [XmlElement("Value")]
        public int Value { get; set; }

        [XmlElement("Location")]
        public LocationDTO Location { get; set; }

        [XmlElement("Ticks")]
        public long Ticks { get; set; }

        /// <summary>
        /// JsonIgnore is a Newtonsoft attribute and has no effect on XmlSerializer.
        /// </summary>
        [JsonIgnore]
        public float Rotation { get; set; }

        [JsonIgnore]
        public Color IconColor { get; set; }

        [JsonIgnore]
        public string FontIcon { get; set; }
    }
}
