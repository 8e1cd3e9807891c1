namespace EvdeVik.Models
{
    public enum AuthorizationActionRight
    {
        /// <summary>
        /// No id is prodvided because Trip is grouped with its content: start, intermediate points and end
        /// </summary>
        #region Trip
        Trip_View = 0,
        Trip_New = 1,
        Trip_NewCorrectionTrip = 2,
        Trip_Edit = 3,
        Trip_EditCharacteristics = 4,
        Trip_EditLocations = 5,
        Trip_EditDriver = 6,
        Trip_EditMileage = 7,
        /// <summary>
        /// Start and Stop times of the trip
        /// </summary>
        Trip_EditTimes = 8,
        #endregion
        User_View = 9,
        User_New = 10,
        User_Edit = 11,
        Employee_View = 12,
        Employee_New = 13,
        Employee_Edit = 14,
        Location_Export,
        Location_Edit = 16,
        Location_New = 17,
        Administration_View = 18,
        Administration_New = 19,
        Administration_Edit = 20,
        Notification_View = 21,
        FuelType_View = 22,
        FuelType_Edit = 23,
        FuelType_New = 24,
        Refueling_View = 25,
        Refueling_Edit = 26,
        Refueling_New = 27,
        Expense_View = 28,
        Administration_NewVehicleWithoutDevice = 29
    }
}
