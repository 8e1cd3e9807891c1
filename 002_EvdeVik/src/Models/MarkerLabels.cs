/*
 * Label choices for map markers, from license plate through to a signal.
 */
namespace EvdeVik.Models
{
    public enum MarkerLabels
    {
        LicensePlate,
        Driver,
        VehicleNumber,
        Details,
        Group,
        Description,
        InitialsOnMarker,
        SignalOnMarker
    }
}
