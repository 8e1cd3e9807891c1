/*
 * Maps an XML Equipment element to properties through XmlSerializer attributes, with one child
 * element per property under the same name. Value-typed fields (mileage, year, vehicle number and
 * the three flags) stay 0 or false when their element is absent, while string fields stay null.
 */
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto
{
    [XmlRoot("Equipment")]
    public class EquipmentHeaderDTO
    {
        /// <summary>
        /// Kept as the raw string from the XML, since no date parsing happens here.
        /// </summary>
        [XmlElement("UnitInstallDateTime")]
        public string UnitInstallDateTime { get; set; }

        [XmlElement("Make")]
        public string Make { get; set; }

        [XmlElement("Model")]
        public string Model { get; set; }

        [XmlElement("EquipmentID")]
        public string EquipmentID { get; set; }

        [XmlElement("SerialNumber")]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Held as a decimal, so a fractional mileage in the XML text is kept as written.
        /// </summary>
        [XmlElement("InitialMileage")]
        public decimal InitialMileage { get; set; }

        [XmlElement("YearOfManufacture")]
        public int YearOfManufacture { get; set; }

        [XmlElement("HasDevice")]
        public bool HasDevice { get; set; }

        [XmlElement("InAppTracking")]
        public bool InAppTracking { get; set; }

        [XmlElement("VehicleNumber")]
        public int VehicleNumber { get; set; }

        [XmlElement("HasTachograph")]
        public bool HasTachograph { get; set; }
    }
}
