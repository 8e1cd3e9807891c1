/*
 * Read-only driver and co-driver ids for vehicle data objects.
 */
namespace EvdeVik.ApiService.Dto
{
    public interface IVehicleDTOWithDriver
    {
        long DriverId { get; }
        long CoDriverId { get; }
    }
}
