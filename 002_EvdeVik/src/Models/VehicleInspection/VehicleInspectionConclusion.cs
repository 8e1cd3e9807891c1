/*
 * Inspection outcomes: None 0, Failed 1, Passed 2, Rectified 3.
 */
namespace EvdeVik.Models.VehicleInspection
{
    public enum VehicleInspectionConclusion
    {
        None = 0,
        Failed = 1,
        Passed = 2,
        Rectified = 3
    }
}
