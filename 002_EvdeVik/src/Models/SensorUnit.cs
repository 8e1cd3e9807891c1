/*
 * Units for sensor values; none is the default 0.
 */
namespace EvdeVik.Models
{
    public enum SensorUnit
    {
        none, temperature, percentage, distance, power, duration, pressure, speed, engineSpeed, weight, volume, volumePerLength
    }
}
