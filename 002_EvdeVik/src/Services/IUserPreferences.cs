/*
 * Declares user preferences: the tracked vehicle and cached fleet, notification filters, rating
 * state, an external access token with expiry count and user id, map and display toggles, regional
 * and measurement formats, API choice and inspection selections. Unit strings, DateFormat and
 * NumberFormat can only be read, while the Selected values can be set.
 */
using System.Globalization;
using EvdeVik.ApiService.Dto;
using EvdeVik.Models;

namespace EvdeVik.Services;

public interface IUserPreferences
{
    long TrackingVehicleId{get;set;}
    double AdministrationMapZoomLevel{get;set;}
    DateTime LastFleetUpdate{get;set;}
    IList<EquipmentDTO> LastFleet{get;set;}
    long[] NotificationVehicles{get;set;}
    EventType[] NotificationTypes{get;set;}
    bool FirstTime{get;set;}
    bool WizardCompleted {get;set;}
    bool HasRated{get;set;}
    long LastAskedRating{get;set;}
    long RatingTimeThreshold{get;set;}

    string FacebookAccessToken{get;set;}
    long FacebookTokenExpirationCount{get;set;}
    long FacebookUserId{get;set;}
    bool StartTracking{get;set;}


    // regions and measurements


    string DateFormat{get;}
    /// <summary>
    /// NumberFormat has no setter; SelectedNumberFormat is the settable int next to it.
    /// </summary>
    NumberFormatInfo NumberFormat{get;}

    string DistanceUnit{get;}
    string VolumeUnit{get;}
    string UsageUnit{get;}
    string VelocityUnit{get;}
    List<string> MeasurementItems{get;}
    /// <summary>
    /// Currency, measurement, number and date format choices are held as ints, not as strings from
    /// the lists below.
    /// </summary>
    int SelectedCurrency{get;set;}
    int SelectedMeasurementFormat{get;set;}
    int SelectedNumberFormat{get;set;}
    int SelectedDateFormat{get;set;}
    /// <summary>
    /// Signal choices are long ids, kept as two separate values.
    /// </summary>
    long SelectedSignalId{get;set;}
    long SelectedAdministrationSignalId{get;set;}
    string Username{get;set;}
    string DefaultAdministrationPerUser{get; set;}
    bool ShowOdometerInRideList{get;set;}
    bool ShowSpeedRoute{get; set;}
    List<string> DateFormats{ get; }
    List<string> NumberFormatGroupSeperators { get; }
    List<string> NumberFormatDecimalSeperators { get; }
    List<string> MeasurementDistance { get; }
    List<string> MeasurementVolume { get; }
    List<string> MeasurementUsage { get; }
    List<string> MeasurementVelocity { get; }
    bool IsSearchByAdministrationSelected { get; set; }
    bool IsTrafficLayerEnabled { get; set; }
    int SelectedMapType { get; set; }
    bool ShowAdministrationAsFirstScreen{get;set;}
    
    bool IsClusteringEnabled { get; set; }
    
    bool ShowPinLabelsByDefault { get; set; }
    
    bool ShowPinGroupColor { get; set; }
    
    bool AreLocationsVisible { get; set; }
    
    bool IsVehicleNumberVisible { get; set; }

    /// <summary>
    /// Distance and mileage each have a plain and a WithUnitString variant; all four take a decimal
    /// and return a string.
    /// </summary>
    string FormatDistanceWithUnitString(decimal distance);
    string FormatDistance(decimal distance);
    string FormatMileage(decimal mileage);
    string FormatMileageWithUnitString(decimal mileage);

    /// <summary>
    /// The API choice is an int, while BaseApiUrls is one string rather than a list.
    /// </summary>
    int SelectedApiIndex { get; set; }
    string BaseApiUrls { get; set; }

    string InspectionSelectedAdministrationLicensePlate { get; set; }
    string InspectionSelectedTrailerLicensePlate { get; set; }

    /// <summary>
    /// Both inspection caches are single strings, like the selected license plates above.
    /// </summary>
    string InspectionSelectedTrailersCache { get; set; }

    string InspectionSelectedAdministrationsCache { get; set; }

    long SelectedInspectionSheetId { get; set; }

    bool IsTrailerAdded { get; set; }

    int SelectedThemeIndex { get; set; }
}
