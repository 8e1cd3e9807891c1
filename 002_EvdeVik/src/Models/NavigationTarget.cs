/*
 * Navigation targets within the app, with None as the default 0.
 */
namespace EvdeVik.Models
{
    public enum NavigationTarget
    {
        None,
        Map,
        Trips,
        TripDetail,
        Correction,
        Administrations,
        AdministrationDetail,
        Inspection,
        InspectionHistory,
        Notifications,
        HelpCenter,
        Settings
    }
}
