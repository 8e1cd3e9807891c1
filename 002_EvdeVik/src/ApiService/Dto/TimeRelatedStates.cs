namespace EvdeVik.ApiService.Dto
{
    public enum TimeRelatedStates
    {
        /// <summary>
        ///  No warnings  detected
        /// </summary>
        NoTimeRelatedWarningDetected = 0,
        /// <summary>
        /// “15-min Continuous Drive Time Pre-Warning”
        /// </summary>
        ContinuousDrivingTimePreWarningActive = 1,
        /// <summary>
        /// "4:30 Continuous Drive Time Warning"
        /// </summary>
        ContinuousDrivingTimeWarningActive = 2,
        /// <summary>
        /// “15-min Daily Driving Time/Work Time Limit Pre-Warning”
        /// </summary>
        DailyDrivingTimePreWarningActive = 3,
        /// <summary>
        /// "8:15 Daily Driving Time/Work Time Limit can be exceeded”
        /// </summary>
        DailyDrivingTimeWarningActive = 4,
        /// <summary>
        /// "15-min Remaining Available Daily Driving Time/Work Time”
        /// </summary>
        DailyOrWeeklyRestPreWarningActive = 5,
        /// <summary>
        /// "0:15 Remaining Driving Time Available Today"
        /// </summary>
        DailyOrweeklyRestWarningActive = 6,
        /// <summary>
        /// "60-min Weekly Driving Time/Work Time Limit Pre-Warning"
        /// </summary>
        WeeklyDrivingTimePreWarningActive = 7,
        /// <summary>
        /// "1:00 Weekly Driving Time/Work Time Limit can be exceeded"
        /// </summary>
        WeeklyDrivingTimeWarningActive = 8,
        /// <summary>
        /// "60-min Two Week Driving Time/Work Time  Limit Pre-Warning"
        /// </summary>
        TwoWeeksDrivingTimePreWarningActive = 9,
        /// <summary>
        /// "2:00 Two Week Driving Time/Work Time  Limit can be exceeded"
        /// </summary>
        TwoWeeksDrivingTimeWarningActive = 10,
        /// <summary>
        /// "Driver 1 Card Expiry Warning”
        /// </summary>
        Driver1CardExpiryWarningActive = 11,
        /// <summary>
        /// "Next Mandatory Driver 1 Card Download Warning”
        /// </summary>
        NextMandatoryDriver1CardDownloadWarningActive = 12,
        /// <summary>
        /// "Other Violation”
        /// </summary>
        Other = 13,
        // 14..999 - Reserved
    }
}
