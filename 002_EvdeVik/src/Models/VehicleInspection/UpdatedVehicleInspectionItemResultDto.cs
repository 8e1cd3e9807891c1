/*
 * A changed conclusion and comment for one item, addressed by inspection id and item id.
 */
namespace EvdeVik.Models.VehicleInspection
{
    public class UpdatedVehicleInspectionItemResultDto
    {
        public long InspectionId { get; set; }
        public long ItemId { get; set; }
        public VehicleInspectionConclusion Conclusion { get; set; }
        public string Comment { get; set; }
    }
}
