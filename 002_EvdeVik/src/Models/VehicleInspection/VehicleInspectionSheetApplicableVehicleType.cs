/*
 * Sheet vehicle types as plain values 0 to 4, not flags as on items.
 */
namespace EvdeVik.Models.VehicleInspection
{
    public enum VehicleInspectionSheetApplicableVehicleType
    {
        None = 0,
        TruckAndTrailer = 1,
        LightVehicle = 2,
        Equipment = 3,
        Bike = 4
    }
}
