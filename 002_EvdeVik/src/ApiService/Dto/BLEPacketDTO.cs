/*
 * Carries one Bluetooth Low Energy beacon reading as a single XML element named BLEPacket, with
 * every property written as an attribute rather than a child element.
 */
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto
{
    [XmlRoot("BLEPacket")]
    [XmlType("BLEPacket")]
    public class BLEPacketDTO
    {
        /// <summary>
        /// XmlSerializer writes this enum as its member name, so renaming a BleBeaconType member
        /// changes the attribute text.
        /// </summary>
        [XmlAttribute("BeaconType")]
        public BleBeaconType BeaconType { get; set; }

        [XmlAttribute("Id")]
        public string Id { get; set; }

        [XmlAttribute("Namespace")]
        public string Namespace { get; set; }

        [XmlAttribute("Instance")]
        public string Instance { get; set; }

        /// <summary>
        /// Stored as an int, so the attribute must parse as a whole number on read.
        /// </summary>
        [XmlAttribute("SignalStrength")]
        public int SignalStrength { get; set; }

        [XmlAttribute("Major")]
        public string Major { get; set; }

        [XmlAttribute("Minor")]
        public string Minor { get; set; }

        [XmlAttribute("DisplayValue")]
        public string DisplayValue { get; set; }
    }
}
