/*
 * Holds a mileage correction for one trip and equipment item, with no serializer attributes, so
 * default property names apply.
 */
using EvdeVik.Enums;
using System;

namespace EvdeVik.ApiService.Dto
{
    public class CorrectionTripDTO
    {
        public long TripId { get; set; }
        public long EquipmentId { get; set; }
        public DateTime Timestamp { get; set; }
        public double Mileage { get; set; }
        public string Remarks { get; set; }
    }
}
