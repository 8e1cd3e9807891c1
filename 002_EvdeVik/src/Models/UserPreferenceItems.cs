namespace EvdeVik.Models
{
    public enum UserPreferenceItems
    {
        gpsTrackingVehicle = 0,

        AdministrationMapZoomLevel,

        lastFleetUpdate,

        lastFleet,

        wizardCompleted,
        notificationVehicles,
        notificationTypes,
        firstTime,
        hasRated,
        lastAskedRating,
        ratingTimeThreshold,
        facebookAccessToken,
        facebookTokenExpirationCount,
        facebookUserId,
        startTracking,

        rideList_showOdometerInRideList,
        localization_dateFormat,
        localization_numberFormat,
        localization_currency,
        localization_measurementFormat,
        /// <summary>
        /// Last shown event list, needed to check whether new event are arrived or they are shown already in list. Only event are shown that have a higher id than the lowest id in the list
        /// </summary>
        lasteventids,

        storedUsername,

        /// <summary>
        /// Boolean to set the selectedvalue of the Administrations/Equipmentsearch
        /// </summary>
        IsSearchByAdministrationSelected,

        /// <summary>
        /// Booleans that adds a colored circle around the location pin
        /// </summary>
        ShowPinGroupColor,

        BaseApiUrl,
        BaseApiUrls,

        //Store the selectedID to use in Equipment, it should override the selectedDeviceID 
        Selected_SignalAdministrationId,
        SelectedMarkerLabels,
        SelectedSignalId,
        SelectedAdministrationSignalId,
        IsTrafficLayerEnabled,
        SelectedMapType,
        AlwaysShowLabels,
        SelectedApiIndex,
        ShowSpeedRoute,
        // Just a boolean that indacator if the administrationList view has to been shown when you launch it
        ShowAdministrationAsFirstScreen,

        InspectionSelectedAdministrationId,
        InspectionSelectedTrailerLicense,
        InspectionSelectedTrailersCache,
        SelectedInspectionSheetId,
        InspectionSelectedAdministrationCache,
        IsTrailerAdded,

        SelectedThemeIndex,
        Username,

        /// <summary>
        /// Store the id of the administration that the user want to be the selected administration after login
        /// </summary>
        DefaultAdministrationPerUser,
        IsClusteringEnabled,
        /// <summary>
        /// Boolean to determine if pin labels should be shown by duafult
        /// </summary>
        ShowPinLabelsByDefault,

        AreLocationsVisible,
        IsVehicleNumberVisible
    }
}
