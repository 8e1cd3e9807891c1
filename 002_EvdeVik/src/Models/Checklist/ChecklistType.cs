/*
 * Checklist item kinds with fixed values 0 to 8. The last three are the vehicle-inspection
 * category, subitem and comment.
 */
namespace EvdeVik.Models.Checklist
{
    public enum ChecklistType
    {
        YesNo = 0,
        OpenEnded = 1,
        Numeric = 2,
        Administration = 3,
        SignSend = 4,
        MultipleChoice = 5,
        VehicleInspectionCategory = 6,
        VehicleInspectionSubitem = 7,
        VehicleInspectionComment = 8
    }
}
