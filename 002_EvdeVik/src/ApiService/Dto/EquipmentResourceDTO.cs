/*
 * Maps an EquipmentResource XML element whose Id and LicensePlate come from attributes, not child
 * elements.
 */
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto
{
    [XmlRoot("EquipmentResource"), XmlType("EquipmentResource")]
    public class EquipmentResourceDTO
    {
        [XmlAttribute("Id")]
        public long Id { get; set; }

        [XmlAttribute("LicensePlate")]
        public string LicensePlate { get; set; }
    }
}
