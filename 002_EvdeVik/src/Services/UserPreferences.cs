/*
 * Stores user settings in the MAUI Preferences key/value store and turns stored indexes into
 * display formats. Each property reads its key with a default for the absent case and writes
 * straight through, so this object holds no state of its own. Localization settings are saved as
 * invariant-culture index strings. DateFormat, NumberFormat and the unit properties use those
 * indexes to pick entries from the lists at the end of the class. The Format methods combine the
 * measurement index, which decides km-to-miles conversion and the unit label, with the separators
 * from NumberFormat.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Resx;
using Newtonsoft.Json;
using Microsoft.Maui.Storage;

namespace EvdeVik.Services
{
    /// <summary>
    /// Service for working with the preferences.
    /// </summary>
    public class UserPreferences : IUserPreferences
    {
        #region Properties

        #region Shared
        /// <summary>
        /// Returns -1 until a vehicle id has been stored.
        /// </summary>
        public long TrackingVehicleId
        {
            get => Microsoft.Maui.Storage.Preferences.Get("gpsTrackingVehicle", -1L);
            set => Microsoft.Maui.Storage.Preferences.Set("gpsTrackingVehicle", value);
        }

        public double AdministrationMapZoomLevel
        {
            get => Microsoft.Maui.Storage.Preferences.Get("AdministrationMapZoomLevel", 0d);
            set => Microsoft.Maui.Storage.Preferences.Set("AdministrationMapZoomLevel", value);
        }

        /// <summary>
        /// Written as invariant-culture text so that reading does not depend on the device locale.
        /// A missing or unreadable value reads as the current time.
        /// </summary>
        public DateTime LastFleetUpdate
        {
            get => GetDateTimeFromValue(Microsoft.Maui.Storage.Preferences.Get("lastFleetUpdate", string.Empty));
            set => Microsoft.Maui.Storage.Preferences.Set("lastFleetUpdate", value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stored as JSON text. Any deserialization error returns null, and assigning null writes
        /// an empty string.
        /// </summary>
        public IList<EquipmentDTO> LastFleet
        {
            get
            {
                try
                {
                    return JsonConvert.DeserializeObject<IList<EquipmentDTO>>(Microsoft.Maui.Storage.Preferences.Get("lastFleet", string.Empty));
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    Microsoft.Maui.Storage.Preferences.Set("lastFleet", string.Empty);
                }
                else
                {
                    var fleetSerializedObject = JsonConvert.SerializeObject(value);
                    Microsoft.Maui.Storage.Preferences.Set("lastFleet", fleetSerializedObject);
                }
            }
        }

        /// <summary>
        /// Saved as comma-joined ids, so {12, 34} is stored as '12,34'. An empty value reads as an
        /// empty array, while any non-numeric item makes long.Parse throw.
        /// </summary>
        public long[] NotificationVehicles
        {
            get
            {
                var vehicleArray = Microsoft.Maui.Storage.Preferences.Get("notificationVehicles", string.Empty);
                if (string.IsNullOrEmpty(vehicleArray))
                {
                    return new long[0];
                }
                else
                {
                    return vehicleArray.Split(",".ToCharArray()).Select(item => long.Parse(item)).ToArray();
                }
            }
            set
            {
                Microsoft.Maui.Storage.Preferences.Set("notificationVehicles", string.Join(",", value));
            }
        }

        /// <summary>
        /// string.Join writes each value's ToString, which is its enum name. On read, names that no
        /// longer parse as EventType are dropped rather than failing.
        /// </summary>
        public EventType[] NotificationTypes
        {
            get
            {
                var typesString = Microsoft.Maui.Storage.Preferences.Get("notificationTypes", string.Empty);
                if (string.IsNullOrEmpty(typesString))
                {
                    return new EventType[0];
                }
                else
                {
                    var strings = typesString.Split(",".ToCharArray());
                    return GetEventTypesFromStringArray(strings);
                }               
            }
            set
            {
                var result = string.Join(",", value);
                Microsoft.Maui.Storage.Preferences.Set("notificationTypes", result);
            }
        }

        /// <summary>
        /// Defaults to true so that a never-written key counts as the first run.
        /// </summary>
        public bool FirstTime
        {
            get => Microsoft.Maui.Storage.Preferences.Get("firstTime", true);
            set => Microsoft.Maui.Storage.Preferences.Set("firstTime", value);
        }

        public bool WizardCompleted
        {
            get => Microsoft.Maui.Storage.Preferences.Get("wizardCompleted", false);
            set => Microsoft.Maui.Storage.Preferences.Set("wizardCompleted", value);
        }

        public bool HasRated
        {
            get => Microsoft.Maui.Storage.Preferences.Get("hasRated", false);
            set => Microsoft.Maui.Storage.Preferences.Set("hasRated", value);
        }

        /// <summary>
        /// When never stored, returns the current time in milliseconds since the Unix epoch, so an
        /// unset value reads as 'asked just now'.
        /// </summary>
        public long LastAskedRating
        {
            get => Microsoft.Maui.Storage.Preferences.Get("lastAskedRating", (long)(DateTime.Now.ToUniversalTime() - new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds);
            set => Microsoft.Maui.Storage.Preferences.Set("lastAskedRating", value);
        }

        public long RatingTimeThreshold
        {
            get => Microsoft.Maui.Storage.Preferences.Get("ratingTimeThreshold", 604800000L);
            set => Microsoft.Maui.Storage.Preferences.Set("ratingTimeThreshold", value);
        }

        public string FacebookAccessToken
        {
            get => Microsoft.Maui.Storage.Preferences.Get("facebookAccessToken", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Set("facebookAccessToken", value);
        }

        public long FacebookTokenExpirationCount
        {
            get => Microsoft.Maui.Storage.Preferences.Get("facebookTokenExpirationCount", 0L);
            set => Microsoft.Maui.Storage.Preferences.Set("facebookTokenExpirationCount", value);
        }

        public long FacebookUserId
        {
            get => Microsoft.Maui.Storage.Preferences.Get("facebookUserId", 0L);
            set => Microsoft.Maui.Storage.Preferences.Set("facebookUserId", value);
        }

        public bool StartTracking
        {
            get => Microsoft.Maui.Storage.Preferences.Get("startTracking", false);
            set => Microsoft.Maui.Storage.Preferences.Set("startTracking", value);
        }

        /// <summary>
        /// Reads the stored index into DateFormats; the default '1' gives 'dd-MM-yy'. Non-numeric
        /// text makes int.Parse throw, and an index outside 0 to 14 throws on the list access.
        /// </summary>
        public string DateFormat
        {
            get
            {
                var dateFormatKey = int.Parse(Microsoft.Maui.Storage.Preferences.Get("localization_dateFormat", "1"));
                var result = DateFormats[dateFormatKey];

                // Escape slash if any slashes exists on date format
                if (result.Contains("/"))
                {
                    // In .NET custom formats '/' is replaced by the culture's date separator, so
                    // escaping keeps it literal: 'dd/MM/yy' becomes 'dd\/MM\/yy'.
                    result = result.Replace("/", "\\/");
                }

                return result;
            }
        }

        /// <summary>
        /// Pairs the entries at the same index in the group and decimal separator lists; the
        /// default index 0 gives '.' grouping and ',' decimals. A new instance is built on every
        /// read, so a caller's changes do not leak to others.
        /// </summary>
        public NumberFormatInfo NumberFormat
        {
            get
            {
                var numberFormat = int.Parse(Microsoft.Maui.Storage.Preferences.Get("localization_numberFormat", "0"));
                var groupSeperator = NumberFormatGroupSeperators[numberFormat];
                var decimalSeperator = NumberFormatDecimalSeperators[numberFormat];

                return new NumberFormatInfo()
                {
                    NumberDecimalSeparator = decimalSeperator,
                    NumberGroupSeparator = groupSeperator
                };
            }
        }

        /// <summary>
        /// Index into the five measurement lists; the default 2 selects km, litres, L/100km and
        /// km/H. Non-numeric stored text makes int.Parse throw.
        /// </summary>
        public int SelectedMeasurementFormat
        {
            get => int.Parse(Microsoft.Maui.Storage.Preferences.Get("localization_measurementFormat", "2"));
            set => Microsoft.Maui.Storage.Preferences.Set("localization_measurementFormat", value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Shares its key with NumberFormat but uses TryParse, so unparseable text reads as 0
        /// instead of throwing.
        /// </summary>
        public int SelectedNumberFormat
        {
            get
            {
                int.TryParse(Microsoft.Maui.Storage.Preferences.Get("localization_numberFormat", "0"), out int value);
                return value;
            }
            set => Microsoft.Maui.Storage.Preferences.Set("localization_numberFormat", value.ToString(CultureInfo.InvariantCulture));
        }

        public string DefaultAdministrationPerUser
        {
            get => Microsoft.Maui.Storage.Preferences.Get("DefaultAdministrationPerUser", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Set("DefaultAdministrationPerUser", value);
        }

        /// <summary>
        /// TryParse sets 0 on failure, so corrupt text reads as 0 while an absent key reads as -1.
        /// </summary>
        public long SelectedSignalId
        {
            get
            {
                long.TryParse(Microsoft.Maui.Storage.Preferences.Get("SelectedSignalId", "-1"), out long id);
                return id;
            }
            set => Microsoft.Maui.Storage.Preferences.Set("SelectedSignalId", value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Absent and unparseable values both read as 0.
        /// </summary>
        public long SelectedAdministrationSignalId
        {
            get
            {
                long.TryParse(Microsoft.Maui.Storage.Preferences.Get("SelectedAdministrationSignalId", "0"), out long id);
                return id;
            }
            set => Microsoft.Maui.Storage.Preferences.Set("SelectedAdministrationSignalId", value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Same key as DateFormat, so this index selects the entry that DateFormat returns.
        /// </summary>
        public int SelectedDateFormat
        {
            get
            {
                int.TryParse(Microsoft.Maui.Storage.Preferences.Get("localization_dateFormat", "1"), out int value);
                return value;
            }
            set => Microsoft.Maui.Storage.Preferences.Set("localization_dateFormat", value.ToString(CultureInfo.InvariantCulture));
        }

        public int SelectedCurrency
        {
            get
            {
                int.TryParse(Microsoft.Maui.Storage.Preferences.Get("localization_currency", "0"), out int value);
                return value;
            }
            set => Microsoft.Maui.Storage.Preferences.Set("localization_currency", value.ToString(CultureInfo.InvariantCulture));
        }

        public string Username
        {
            get => Microsoft.Maui.Storage.Preferences.Get("Username", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Set("Username", value);
        }

        /// <summary>
        /// All four unit properties read the same measurement index and differ only in the list
        /// they use, so the stored value must stay within 0 to 4.
        /// </summary>
        public string DistanceUnit
        {
            get
            {
                var measurementFormat = int.Parse(Microsoft.Maui.Storage.Preferences.Get("localization_measurementFormat", "2"));
                return MeasurementDistance[measurementFormat];
            }
        }

        public string VolumeUnit
        {
            get
            {
                var measurementFormat = int.Parse(Microsoft.Maui.Storage.Preferences.Get("localization_measurementFormat", "2"));
                return MeasurementVolume[measurementFormat];
            }
        }

        public string UsageUnit
        {
            get
            {
                var measurementFormat = int.Parse(Microsoft.Maui.Storage.Preferences.Get("localization_measurementFormat", "2"));
                return MeasurementUsage[measurementFormat];
            }
        }

        public string VelocityUnit
        {
            get
            {
                var measurementFormat = int.Parse(Microsoft.Maui.Storage.Preferences.Get("localization_measurementFormat", "2"));
                return MeasurementVelocity[measurementFormat];
            }
        }

        public bool ShowOdometerInRideList
        {
            get => Microsoft.Maui.Storage.Preferences.Get("rideList_showOdometerInRideList", false);
            set => Microsoft.Maui.Storage.Preferences.Set("rideList_showOdometerInRideList", value);
        }

        public bool ShowSpeedRoute
        {
            get => Microsoft.Maui.Storage.Preferences.Get("ShowSpeedRoute", false);
            set => Microsoft.Maui.Storage.Preferences.Set("ShowSpeedRoute", value);
        }

        public bool ShowAdministrationAsFirstScreen
        {
            get => Microsoft.Maui.Storage.Preferences.Get("ShowAdministrationAsFirstScreen", false);
            set => Microsoft.Maui.Storage.Preferences.Set("ShowAdministrationAsFirstScreen", value);
        }

        public bool IsClusteringEnabled
        {
            get => Microsoft.Maui.Storage.Preferences.Get("IsClusteringEnabled", false);
            set => Microsoft.Maui.Storage.Preferences.Set("IsClusteringEnabled", value);
        }

        public bool AreLocationsVisible
        {
            get => Microsoft.Maui.Storage.Preferences.Get("AreLocationsVisible", false);
            set => Microsoft.Maui.Storage.Preferences.Set("AreLocationsVisible", value);
        }

        public bool IsVehicleNumberVisible
        {
            get => Microsoft.Maui.Storage.Preferences.Get("IsVehicleNumberVisible", true);
            set => Microsoft.Maui.Storage.Preferences.Set("IsVehicleNumberVisible", value);
        }

        public bool ShowPinLabelsByDefault
        {
            get => Microsoft.Maui.Storage.Preferences.Get("ShowPinLabelsByDefault", false);
            set => Microsoft.Maui.Storage.Preferences.Set("ShowPinLabelsByDefault", value);
        }

        public bool ShowPinGroupColor
        {
            get => Microsoft.Maui.Storage.Preferences.Get("ShowPinGroupColor", true);
            set => Microsoft.Maui.Storage.Preferences.Set("ShowPinGroupColor", value);
        }

        public bool IsSearchByAdministrationSelected
        {
            get => Microsoft.Maui.Storage.Preferences.Get("IsSearchByAdministrationSelected", true);
            set => Microsoft.Maui.Storage.Preferences.Set("IsSearchByAdministrationSelected", value);
        }

        /// <summary>
        /// Defaults to the text 'LicensePlate' when nothing has been chosen.
        /// </summary>
        public string SelectedMarkerLabels
        {
            get => Microsoft.Maui.Storage.Preferences.Get("SelectedMarkerLabels", "LicensePlate");
            set => Microsoft.Maui.Storage.Preferences.Set("SelectedMarkerLabels", value);
        }

        public bool IsTrafficLayerEnabled
        {
            get => Microsoft.Maui.Storage.Preferences.Get("IsTrafficLayerEnabled", false);
            set => Microsoft.Maui.Storage.Preferences.Set("IsTrafficLayerEnabled", value);
        }

        public int SelectedMapType
        {
            get => Microsoft.Maui.Storage.Preferences.Get("SelectedMapType", 0);
            set => Microsoft.Maui.Storage.Preferences.Set("SelectedMapType", value);
        }

        public bool AlwaysShowLabels
        {
            get => Microsoft.Maui.Storage.Preferences.Get("AlwaysShowLabels", false);
            set => Microsoft.Maui.Storage.Preferences.Set("AlwaysShowLabels", value);
        }

        /// <summary>
        /// The key differs from the property name, and renaming it would orphan values already
        /// stored on devices.
        /// </summary>
        public string InspectionSelectedAdministrationLicensePlate
        {
            get => Microsoft.Maui.Storage.Preferences.Get("InspectionSelectedAdministrationId", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Set("InspectionSelectedAdministrationId", value);
        }

        public string InspectionSelectedTrailerLicensePlate
        {
            get => Microsoft.Maui.Storage.Preferences.Get("InspectionSelectedTrailerLicense", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Set("InspectionSelectedTrailerLicense", value);
        }

        public string InspectionSelectedTrailersCache
        {
            get => Microsoft.Maui.Storage.Preferences.Get("InspectionSelectedTrailersCache", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Set("InspectionSelectedTrailersCache", value);
        }

        public string InspectionSelectedAdministrationsCache
        {
            get => Microsoft.Maui.Storage.Preferences.Get("InspectionSelectedAdministrationCache", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Set("InspectionSelectedAdministrationCache", value);
        }

        /// <summary>
        /// Index 2 is used until another is stored.
        /// </summary>
        public int SelectedApiIndex
        {
            get => Microsoft.Maui.Storage.Preferences.Get("SelectedApiIndex", 2);
            set => Microsoft.Maui.Storage.Preferences.Set("SelectedApiIndex", value);
        }

        /// <summary>
        /// Held as one raw string; any structure inside it is left to callers to interpret.
        /// </summary>
        public string BaseApiUrls
        {
            get => Microsoft.Maui.Storage.Preferences.Get("BaseApiUrls", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Set("BaseApiUrls", value);
        }

        public long SelectedInspectionSheetId
        {
            get => Microsoft.Maui.Storage.Preferences.Get("SelectedInspectionSheetId", 0L);
            set => Microsoft.Maui.Storage.Preferences.Set("SelectedInspectionSheetId", value);
        }

        public bool IsTrailerAdded
        {
            get => Microsoft.Maui.Storage.Preferences.Get("IsTrailerAdded", false);
            set => Microsoft.Maui.Storage.Preferences.Set("IsTrailerAdded", value);
        }

        public int SelectedThemeIndex
        {
            get => Microsoft.Maui.Storage.Preferences.Get("SelectedThemeIndex", 0);
            set => Microsoft.Maui.Storage.Preferences.Set("SelectedThemeIndex", value);
        }

        #endregion

        /// <summary>
        /// Falls back to the current local time, not DateTime.MinValue, when the text is empty or
        /// cannot be parsed.
        /// </summary>
        private DateTime GetDateTimeFromValue(string value)
        {
            var result = DateTime.Now;
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsed))
            {
                result = parsed;
            }

            return result;
        }

        /// <summary>
        /// Unknown names are skipped, so the result can be shorter than the input and is empty if
        /// none match.
        /// </summary>
        private EventType[] GetEventTypesFromStringArray(string[] types)
        {
            var results = new List<EventType>();
            foreach (var item in types)
            {
                if (Enum.TryParse<EventType>(item, out EventType result))
                {
                    results.Add(result);
                }
            }

            return results.ToArray();
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The unit label comes from the same measurement index that decides conversion, so number
        /// and unit always agree.
        /// </summary>
        public string FormatDistanceWithUnitString(decimal distance)
        {
            return $"{FormatDistance(distance)} {DistanceUnit}";
        }

        /// <summary>
        /// Formats 0 and 1 (miles) convert kilometres before formatting. Only the separators are
        /// copied into a fresh NumberFormatInfo, which keeps its default of two decimals. With
        /// number format 0, 1234.5 km shown in measurement format 2 gives '1.234,50'.
        /// </summary>
        public string FormatDistance(decimal distance)
        {
            if (SelectedMeasurementFormat == 0 || SelectedMeasurementFormat == 1)
            {
                distance = distance.ConvertKmToMiles();
            }

            var format = "n";
            var numberFormat = new NumberFormatInfo();
            numberFormat.NumberDecimalSeparator = NumberFormat.NumberDecimalSeparator;
            numberFormat.NumberGroupSeparator = NumberFormat.NumberGroupSeparator;

            return distance.ToString(format, numberFormat);
        }

        /// <summary>
        /// Formats the mileage.
        /// </summary>
        /// <returns>The mileage.</returns>
        /// <param name="mileage">Mileage.</param>
        public string FormatMileage(decimal mileage)
        {
            // Same rule as FormatDistance: indexes 0 and 1 convert to miles.
            if (SelectedMeasurementFormat == 0 || SelectedMeasurementFormat == 1)
            {
                mileage = mileage.ConvertKmToMiles();
            }

            var numberFormat = NumberFormat;
            // This only changes the local copy, because NumberFormat builds a new instance per
            // read. Zero digits round to whole units, so 1234.4 with number format 1 gives
            // '1,234'.
            numberFormat.NumberDecimalDigits = 0;

            return string.Format(mileage.ToString("n", numberFormat));
        }

        public string FormatMileageWithUnitString(decimal mileage)
        {            
            return string.Format($"{FormatMileage(mileage)} {DistanceUnit}");
        }

        #endregion

        #region Format Collections
        /// <summary>
        /// The position in this list is the stored localization_dateFormat value, so reordering
        /// would change what saved selections display. Entries 5 to 9 contain slashes that
        /// DateFormat escapes.
        /// </summary>
        public List<string> DateFormats { get; } = new List<string>()
        {
            "d-M-yy",
            "dd-MM-yy",
            "M-d-yy",
            "MM-dd-yy",
            "yy-MM-dd",
            "d/M/yy",
            "dd/MM/yy",
            "M/d/yy",
            "MM/dd/yy",
            "yy/MM/dd",
            "d.M.yy",
            "dd.MM.yy",
            "M.d.yy",
            "MM.dd.yy",
            "yy.MM.dd",
        };

        /// <summary>
        /// Aligned by index with NumberFormatDecimalSeperators to give six separator pairs. For
        /// example, index 2 groups with a space and uses ',' decimals, while index 5 has no
        /// grouping and '.' decimals.
        /// </summary>
        public List<string> NumberFormatGroupSeperators { get; } = new List<string>()
        {
            ".",
            ",",
            " ",
            " ",
            "",
            ""
        };

        public List<string> NumberFormatDecimalSeperators { get; } = new List<string>()
        {
            ",",
            ".",
            ",",
            ".",
            ",",
            "."
        };

        /// <summary>
        /// The four unit lists are indexed by SelectedMeasurementFormat. Indexes 0 and 1 use miles
        /// and 2 to 4 use kilometres, matching the conversion in FormatDistance and FormatMileage.
        /// </summary>
        public List<string> MeasurementDistance { get; } = new List<string>()
        {
            "mi.",
            "mi.",
            "km",
            "km",
            "km"
        };

        /// <summary>
        /// The usage unit is what separates the three metric variants at indexes 2 to 4.
        /// </summary>
        public List<string> MeasurementUsage { get; } = new List<string>()
        {
            "MPG",
            "MPG",
            "L/100km",
            "km/L",
            "KPG"
        };

        public List<string> MeasurementVelocity { get; } = new List<string>()
        {
            "MPH",
            "MPH",
            "km/H",
            "km/H",
            "km/H"
        };

        /// <summary>
        /// Gallons for indexes 0 and 4, litres otherwise.
        /// </summary>
        public List<string> MeasurementVolume { get; } = new List<string>()
        {
            "gal.",
            "L",
            "L",
            "L",
            "gal."
        };

        /// <summary>
        /// Display text for each measurement index, in the same order as the unit lists. The
        /// resource strings are read once, when the instance is created.
        /// </summary>
        public List<string> MeasurementItems { get; private set; } = new List<string>()
        {
            $"{AppResources.US}: {AppResources.mile}, {AppResources.gallon}, MPG, MPH",
            $"{AppResources.Imperial}: {AppResources.mile}, {AppResources.liter}, MPG, MPH",
            $"{AppResources.Metric} 1: {AppResources.km}, {AppResources.liter}, L/100km, km/H",
            $"{AppResources.Metric} 2: {AppResources.km}, {AppResources.liter}, km/L, km/H",
            $"{AppResources.Metric} 3: {AppResources.km}, {AppResources.gallon}, KPG, km/H",
        };
        #endregion
    }
}
