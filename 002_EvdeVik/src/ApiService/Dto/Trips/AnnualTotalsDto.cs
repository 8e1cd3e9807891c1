/*
 * Per-year mileage totals for business, private and private-quota driving, read and written as
 * attributes of an AnnualTotals element; the empty constructor serves XmlSerializer.
 */
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto.Trips;

[XmlRoot("AnnualTotals")]
[XmlType("AnnualTotals")]
public class AnnualTotalsDTO
{
    public AnnualTotalsDTO()
    {
    }

    [XmlAttribute("TotalBusinessMileage")] public decimal TotalBusinessMileage { get; set; }
    [XmlAttribute("TotalPrivateMileage")] public decimal TotalPrivateMileage { get; set; }
    [XmlAttribute("TotalPrivateQuotaMileage")] public decimal TotalPrivateQuotaMileage { get; set; }
}
