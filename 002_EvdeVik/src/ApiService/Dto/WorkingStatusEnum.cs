/*
 * Working states 0 to 3. Unlike DriverWorkingState, Driving is 0 here.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum WorkingStatusEnum
    {
        Driving = 0,
        Working = 1,
        BreakOrRest = 2,
        Unknown = 3
    }
}
