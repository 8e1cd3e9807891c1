/*
 * Reverse-geocodes a coordinate, but only when the device reports internet access.
 * GetSelectedEquipmentLocation returns the first placemark, or null when there is no network, no
 * result or an error. The one exception is an unsupported-feature error, which is rethrown
 * wrapped. GetGeocodedAddress flattens that placemark into six address parts, all null when
 * nothing was found.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Networking;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace EvdeVik.Services;
public class LocationService
{
    public static async Task<Placemark> GetSelectedEquipmentLocation(double latitude, double longitude)
    {
        if (Connectivity.NetworkAccess == NetworkAccess.Internet)
        {
            try
            {
                var placemarks = await Geocoding.GetPlacemarksAsync(latitude, longitude);
                // The geocoder may return several candidates; only the first is used.
                return placemarks?.FirstOrDefault();
            }
            catch (FeatureNotSupportedException ex)
            {
                // Unlike other failures this one propagates, so callers can tell a device without
                // geocoding apart from a missing address.
                throw new FeatureNotSupportedException("Feature not supported on this device.", ex);
            }
            catch (Exception)
            {
                return null;
            }
        }

        return null;
    }

    public static async Task<(string Thoroughfare, string SubThoroughfare, string PostalCode, string Locality, string CountryName, string CountryCode)> GetGeocodedAddress(double latitude, double longitude)
    {
        var placemark = await GetSelectedEquipmentLocation(latitude, longitude);
        if (placemark != null)
            return (placemark.Thoroughfare, placemark.SubThoroughfare, placemark.PostalCode, placemark.Locality, placemark.CountryName, placemark.CountryCode);
        return (null, null, null, null, null, null);
    }
}
