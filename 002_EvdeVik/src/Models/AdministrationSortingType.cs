/*
 * Sort orders for administration lists: speed, license plate or last update.
 */
namespace EvdeVik.Models
{
    public enum AdministrationSortingType
    {
        Speed,
        LicensePlate,
        LastUpdated
    }
}
