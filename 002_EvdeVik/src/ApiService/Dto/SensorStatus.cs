/*
 * Sensor status levels in the order OK, Info, Warning, Error, with values 0 to 3.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum SensorStatus
    {
        OK, Info, Warning, Error,
    }
}
