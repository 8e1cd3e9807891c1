/*
 * Administration kinds numbered 0 to 5. Unlike AdministrationTypeDTO there is no Unknown, so each
 * value is one lower than its DTO namesake.
 */
namespace EvdeVik.Models
{
    public enum AdministrationType
    {
        LightVehicle = 0,
        HeavyVehicle = 1,
        Trailer = 2,
        Bike = 3,
        Equipment = 4,
        Asset = 5
    }
}
