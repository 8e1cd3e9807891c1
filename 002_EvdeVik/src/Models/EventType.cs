namespace EvdeVik.Models
{
    public enum EventType
    {
        ExternalPowerOn = 0, // this alse STARTs a new ride
        ExternalPowerOff = 1,
        RideStart = 2,
        RideEnd = 3,
        LowBackupBattery = 4,
        LowMainPower = 5,
        PowerOn = 6,
        PowerOff = 7,
        Unknown = 8
    }
}
