/*
 * Unit systems: Metric is the default 0 and Imperial is 1.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum SystemOfMeasurement
    {
        Metric, Imperial
    }
}
