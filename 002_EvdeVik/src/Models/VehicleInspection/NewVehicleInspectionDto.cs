/*
 * Carries what is needed to create a vehicle inspection. This covers the employee and sheet, truck
 * and trailer identification, truck mileage, the place of inspection and two optional numeric
 * readings. The constructor copies each argument into its settable property, and the optional ones
 * default to null.
 */
namespace EvdeVik.Models.VehicleInspection
{
    public class NewVehicleInspectionDto
    {
        public NewVehicleInspectionDto(long employeeId, long sheetId, decimal truckMileage,
            double inspectionLatitude, double inspectionLongitude, string inspectionAddress, 
            long? truckId = default, long? trailerId = default, string truckRegistrationNumber = default, string trailerRegistrationNumber = default, decimal? customFieldValue = default, decimal? engineTotalHoursOfOperation = default)
        {
            EmployeeId = employeeId;
            SheetId = sheetId;
            TruckMileage = truckMileage;
            InspectionLatitude = inspectionLatitude;
            InspectionLongitude = inspectionLongitude;
            InspectionAddress = inspectionAddress;
            TruckId = truckId;
            TrailerId = trailerId;
            TrailerRegistrationNumber = trailerRegistrationNumber;
            TruckRegistrationNumber = truckRegistrationNumber;
            CustomFieldValue = customFieldValue;
            EngineTotalHoursOfOperation = engineTotalHoursOfOperation;
        }

        public long EmployeeId { get; set; }
        public long? TruckId { get; set; }
        public long? TrailerId { get; set; }
        public string TruckRegistrationNumber { get; set; }
        public string TrailerRegistrationNumber { get; set; }

        /// <summary>
        /// Nullable although the constructor takes a non-null decimal, so it is always set on
        /// construction but can be cleared later.
        /// </summary>
        public decimal? TruckMileage { get; set; }
        public double InspectionLatitude { get; set; }
        public double InspectionLongitude { get; set; }
        /// <summary>
        /// The empty-string initializer runs before the constructor body, which then overwrites it,
        /// so passing null leaves the address null.
        /// </summary>
        public string InspectionAddress { get; set; } = string.Empty;
        public long SheetId { get; set; }

        public decimal? CustomFieldValue { get; set; }
        public decimal? EngineTotalHoursOfOperation { get; set; }
    }
}
