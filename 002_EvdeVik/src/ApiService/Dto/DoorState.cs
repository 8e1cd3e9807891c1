/*
 * Door states, with Closed as the default value 0.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum DoorState
    {
        Closed,
        Open,
        Locked,
    }
}
