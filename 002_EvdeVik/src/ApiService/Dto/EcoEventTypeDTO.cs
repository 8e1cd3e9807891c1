namespace EvdeVik.ApiService.Dto
{
    public enum EcoEventTypeDTO
    {
        /// <summary>
        /// Harsh acceleration event
        /// </summary>
        HarshAcceleration,
        /// <summary>
        /// Harsh braking event
        /// </summary>
        HarshBraking,
        /// <summary>
        /// Harsh turning event
        /// </summary>
        HarshTurning,
        /// <summary>
        /// Speed exceeding speedLimit for a given time
        /// </summary>
        Overspeeding,
        /// <summary>
        /// Exceeding high engine speed
        /// </summary>
        HighEngineSpeed,
        /// <summary>
        /// Speed exceeding speedLimit
        /// </summary>
        OverSpeedLimit,
        /// <summary>
        /// Stationery for a given time
        /// </summary>
        StandingStill,
    }
}
