/*
 * View rights with explicit values 0 to 9, so reordering the members does not change their
 * numbers.
 */
namespace EvdeVik.Models
{
    public enum AuthorizationViewRight
    {
        Map = 0,
        Trips = 1,
        Reports = 2,
        Locations = 3,
        Administrations = 4,
        Notifications = 5,
        Expense = 6,
        Checklist = 7,
        PrivateTrips = 8,
        VehicleInspection = 9
    }
}
