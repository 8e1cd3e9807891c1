/*
 * User roles with fixed values 0 to 5; Administrator is the default 0.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum RoleType
    {
        Administrator = 0,
        MainUser = 1,
        User = 2,
        Driver = 3,
        ProjectLeader = 4,
        Dispatch = 5
    }
}
