/*
 * Computes great-circle distances and chooses a map view that fits a route. The bounding box of
 * the positions gives the center, and the haversine distance across its corners gives the radius.
 * That radius is scaled and then raised to a minimum span. Both GetRegionAndZoom overloads follow
 * the same steps, one on a Polyline's positions and one on a plain list.
 */
#nullable disable
using Maui.GoogleMaps;
using Distance = Maui.GoogleMaps.Distance;
using Polyline = Maui.GoogleMaps.Polyline;

namespace EvdeVik.Helpers.Extensions;
public static class MapDistanceCalculation
{
    public enum MeasurementUnit
    {
        Miles,
        Kilometers,
    }

    public const double EarthRadiusInKilometers = 6371;

    /// <summary>
	/// Calculates the distance difference between two points using the Haversine Algorithm,
	/// with a 6,371km radius of the earth.
	/// </summary>
	public static double GetDistanceKm(double longitude, double latitude,
        double otherLongitude, double otherLatitude)
    {
        // Converts degrees to radians; Atan2 turns the haversine term into a central angle that is
        // then multiplied by the earth radius.
        var lat1 = latitude * (Math.PI / 180.0);
        var lon1 = longitude * (Math.PI / 180.0);
        var lat2 = otherLatitude * (Math.PI / 180.0);
        var deltaLon = otherLongitude * (Math.PI / 180.0) - lon1;
        var haversine = Math.Pow(Math.Sin((lat2 - lat1) / 2.0), 2.0) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(deltaLon / 2.0), 2.0);
        return EarthRadiusInKilometers * (2.0 * Math.Atan2(Math.Sqrt(haversine), Math.Sqrt(1.0 - haversine)));
    }

    #region GetRegionAndZoom
    /// <summary>
    /// https://stackoverflow.com/questions/356741/using-c-sharp-and-google-maps-to-get-zoom
    /// Get a span for the current visible route
    /// </summary>
    /// <param name="polyline">Displayed Polyline</param>
    /// <param name="minimumSpanKm">Minimum scan zoom, this is limited by the device. So a road would show wider than its size, as we have a minimum span.</param>
    /// <param name="adjustedZoom">Use for zooming in or out of the target, smaller will zoom in, wider will zoom out</param>
    /// <returns>A current span of the visible Polyline</returns>
    public static MapSpan GetRegionAndZoom(Polyline polyline, float minimumSpanKm, double adjustedZoom = 1)
    {
        if (polyline is not null)
        {
            var lats = new List<double>();
            var lngs = new List<double>();
            // A polyline with no positions makes Min and Max below throw
            // InvalidOperationException; only a null polyline returns null.
            foreach (var pos in polyline.Positions)
            {
                lats.Add(pos.Latitude);
                lngs.Add(pos.Longitude);
            }

            // Get the outside lat/lng bounds
            var southLat = lats.Min();
            var northLat = lats.Max();
            var westLng = lngs.Min();
            var eastLng = lngs.Max();

            // Then Get the midpoint between those two extremes 
            var latCenter = (southLat + northLat) / 2;
            var lngCenter = (westLng + eastLng) / 2;

            // Distance from the box corner with the smallest latitude and longitude to the corner
            // with the largest; used as the radius, it makes the view reach a full diagonal out
            // from the center.
            var longDist = GetDistanceKm(westLng, southLat, eastLng, northLat);
            // limits the scale to cement the viewing window.

            var calcDistance = Math.Max(minimumSpanKm, longDist * adjustedZoom);

            // Example: a 2 km diagonal with adjustedZoom 1.5 gives 3 km, while a single point
            // gives 0, so minimumSpanKm decides the radius.
            return MapSpan.FromCenterAndRadius(new Position(latCenter, lngCenter),
                Distance.FromKilometers(calcDistance));
        }

        return null;
    }


    /// <summary>
    /// https://stackoverflow.com/questions/356741/using-c-sharp-and-google-maps-to-get-zoom
    /// </summary>
    public static MapSpan GetRegionAndZoom(IList<Position> positions, float minimumSpanKm, double adjustedZoom = 1)
    {
        // Unlike the polyline overload, an empty list is caught here and returns null.
        if (positions.Count > 0)
        {
            var lats = new List<double>();
            var lngs = new List<double>();
            foreach (var pos in positions)
            {
                lats.Add(pos.Latitude);
                lngs.Add(pos.Longitude);
            }

            // Get the outside lat/lng bounds
            var southLat = lats.Min();
            var northLat = lats.Max();
            var westLng = lngs.Min();
            var eastLng = lngs.Max();

            // Then Get the mid point between those two extremes 
            var latCenter = (southLat + northLat) / 2;
            var lngCenter = (westLng + eastLng) / 2;

            var longDist = GetDistanceKm(westLng, southLat, eastLng, northLat);
            // limits the scale to cement the viewing window.

            var calcDistance = Math.Max(minimumSpanKm, longDist * adjustedZoom);

            // Same sizing as above: the diagonal times adjustedZoom, never below minimumSpanKm.
            return MapSpan.FromCenterAndRadius(new Position(latCenter, lngCenter),
                Distance.FromKilometers(calcDistance));
        }

        return null;
    }
    #endregion
}
