/*
 * Area shape of a location: a radius (0) or a geofence (1).
 */
namespace EvdeVik.ApiService.Dto
{
    public enum LocationAreaTypeDTO
    {
        Radius = 0,
        Geofence = 1
    }
}
