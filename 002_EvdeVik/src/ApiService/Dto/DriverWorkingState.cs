namespace EvdeVik.ApiService.Dto
{
    public enum DriverWorkingState
    {
        /// <summary>
        /// Driver in break/rest mode. Another form of time is displayed
        /// </summary>
        BreakOrRest = 0,
        /// <summary>
        /// Driver available. Travel Time is displayed
        /// </summary>
        Available = 1,
        /// <summary>
        /// Driver in work mode.
        /// </summary>
        Work = 2,
        /// <summary>
        /// Driver driving
        /// </summary>
        Driving = 3,
        /// <summary>
        /// Reserved
        /// </summary>
        Reserved1 = 4,
        /// <summary>
        /// Reserved
        /// </summary>
        Reserved2 = 5,
        /// <summary>
        /// Error
        /// </summary>
        Error = 6,
        /// <summary>
        /// Not available
        /// </summary>
        NoInfoAvailable = 7,
    }
}
