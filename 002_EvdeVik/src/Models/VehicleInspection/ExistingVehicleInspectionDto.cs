/*
 * Extends the data of a new inspection with the identity of an existing one: its id, signature,
 * signing time and overall conclusion. The constructor does not set SignedOn or Conclusion, which
 * keep their defaults until assigned. CustomFieldValue and EngineTotalHoursOfOperation are not
 * passed to the base, so they start null.
 */
using System;

namespace EvdeVik.Models.VehicleInspection
{
    public class ExistingVehicleInspectionDto : NewVehicleInspectionDto
    {
        public ExistingVehicleInspectionDto(long id, string signature, string truckRegistrationNumber, long employeeId, long sheetId, decimal truckMileage,
            double inspectionLatitude, double inspectionLongitude, string inspectionAddress, long? truckId = default, long? trailerId = default, string trailerRegistrationNumber = default)
            : base(employeeId, sheetId, truckMileage, inspectionLatitude, inspectionLongitude, inspectionAddress, truckId, trailerId, trailerRegistrationNumber)
        {
            // Every inherited property is assigned again after the base constructor, so the
            // arguments given here are what the properties hold.
            Id = id;
            Signature = signature;
            EmployeeId = employeeId;
            SheetId = sheetId;
            TruckMileage = truckMileage;
            InspectionLatitude = inspectionLatitude;
            InspectionLongitude = inspectionLongitude;
            InspectionAddress = inspectionAddress;
            TruckId = truckId;
            TrailerId = trailerId;
            TruckRegistrationNumber = truckRegistrationNumber;
            TrailerRegistrationNumber = trailerRegistrationNumber;
        }

        public long Id { get; set; }
        public string Signature { get; set; }
        public DateTime? SignedOn { get; set; }
        public VehicleInspectionConclusion Conclusion { get; set; }
    }
}
