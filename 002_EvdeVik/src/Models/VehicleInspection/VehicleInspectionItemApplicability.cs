/*
 * Flag set of the vehicle kinds an inspection item applies to. Bit 0 is unused, so Truck starts at
 * 2.
 */
using System;

namespace EvdeVik.Models.VehicleInspection
{
    [Flags]
    public enum VehicleInspectionItemApplicability
    {
        Truck = 1 << 1,
        Trailer = 1 << 2,
        /// <summary>
        /// TruckAndTrailer and Both have the same value, 6 (2 | 4).
        /// </summary>
        TruckAndTrailer = 1 << 1 | 1 << 2,

        /// <summary>
        /// all
        /// </summary>
        Both = 1 << 1 | 1 << 2,
        LightVehicle = 1 << 3,
        Equipment = 1 << 4,

        Bike = 1 << 5
    }
}
