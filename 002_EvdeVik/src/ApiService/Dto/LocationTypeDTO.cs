/*
 * Location categories with fixed values 0 to 4; Business is the default.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum LocationTypeDTO
    {
        Business = 0,
        Office = 1,
        Home = 2,
        Private = 3,
        GasStation = 4
    }
}
