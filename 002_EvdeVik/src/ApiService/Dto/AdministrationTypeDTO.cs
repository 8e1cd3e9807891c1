/*
 * Administration kinds sent by the API; Unknown comes first, so it is the default value 0.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum AdministrationTypeDTO
    {
        Unknown,
        LightVehicle,
        HeavyVehicle,
        Trailer,
        Bike,
        Equipment,
        Asset,
    }
}
