/*
 * Distance totals split into business and private. The employee variant adds an optional
 * mobility-norm private figure, and the equipment variant adds nothing.
 */
namespace EvdeVik.ApiService.Dto.Trips;

public class TotalDistanceDtoBase
{
    public decimal BusinessDistance { get; set; }
    public decimal PrivateDistance { get; set; }
    public decimal TotalDistance { get; set; }
}

public class EmployeeTotalDistanceDto : TotalDistanceDtoBase
{
    public decimal? MobilityNormPrivateDistance { get; set; }
}

public class EquipmentTotalDistanceDto : TotalDistanceDtoBase
{
}
