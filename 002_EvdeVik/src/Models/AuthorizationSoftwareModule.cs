namespace EvdeVik.Models
{
    public enum AuthorizationSoftwareModule
    {
        None = 0,
        /// <summary>
        /// Basic module required every time if client has KTS
        /// </summary>
        Basic = 1,
        Fiscal = 3,
        /// <summary>
        /// Master working days (Werk/ Reistijden)
        /// </summary>
        WorkAndTravelTimes = 4,
        /// <summary>
        /// GPS based routes and positions (also historical)
        /// </summary>
        TrackAndTrace = 6,
        FuelCards = 9,
        FleetManagement = 10,
        GreenDriving = 11,
        /// <summary>
        /// Navigation to driver (used in special cases)
        /// </summary>
        ConnectedNavigation = 13,
        /// <summary>
        /// FMI module
        /// </summary>
        FMS = 14,
        /// <summary>
        /// Tacho trips (not required for tacho functionality)
        /// </summary>
        TachoBase = 15,
        /// <summary>
        /// Route sequence is GPS based (required if used without KTS module)
        /// </summary>
        GPS = 16,
        InternalAdministration = 18,
        InternalSupport = 19,
        InternalMechanic = 20,
        InternalSystem = 21,
        /// <summary>
        /// Used in combination with FleetManagement
        /// </summary>
        Dashboard = 22,
        TestModule1 = 23,
        /// <summary>
        /// Module for aplicom RTD
        /// </summary>
        RemoteDiagnostics = 24,

        /// <summary>
        /// Message sending via communicator
        /// </summary>
        Monitoring = 27,
        Helpcenter = 28,
        /// <summary>
        /// Detailed tacho/DDD file analysis needed for tacho functionality since R12
        /// </summary>
        TachoAnalysis = 29,
        /// <summary>
        /// Basic module for trips (not connected to tacho functionality)
        /// </summary>
        TripBasic = 31,
        /// <summary>
        /// Only for aplicom RTD tachograph
        /// </summary>
        TachoRemoteDownload = 32,
        /// <summary>
        /// For - www.aplicom.de/en/modules-eng/remote-diagnostics-and-control-eng.html
        /// </summary>
        TachoAplicomRTD = 33,
        Reports = 34,
        GoogleMaps = 35,

        TestModuleTacho = 1000000015
    }
}
