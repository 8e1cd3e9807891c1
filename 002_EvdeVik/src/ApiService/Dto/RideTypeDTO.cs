/*
 * Ride categories with fixed values 0 to 2; Private is the default 0.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum RideTypeDTO
    {
        Private = 0,
        Business = 1,
        FromToWork = 2
    }
}
