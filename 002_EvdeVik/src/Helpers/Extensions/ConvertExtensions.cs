/*
 * Converts GPS routes to and from the polyline text format and converts distance and fuel units.
 * In that format each coordinate is scaled by 100000 and stored as the difference from the
 * previous point. Each difference is zigzag-signed and split into 5-bit chunks, which are shifted
 * into printable characters. EncodeLine sends every difference through EncodeSignedNumber and then
 * EncodeNumber, and both DecodeLine overloads undo those steps with the same chunk rules.
 */
using EvdeVik.Models;
using System.Text;
using System.Web;

namespace EvdeVik.Helpers.Extensions;

public static class ConvertExtensions
{
    /// <summary>
    /// Offset added to each 5-bit chunk so every output character is printable; decoding subtracts
    /// it again.
    /// </summary>
    private const int minASCII = 63;
    private const int binaryChunkSize = 5;

    public static string UrlEncode(this string url) => HttpUtility.UrlEncode(url);

    /// <summary>
    /// Writes a latitude difference and then a longitude difference for each point, starting from
    /// 0,0, so the first point is written in full; an empty list yields an empty string.
    /// </summary>
    public static void EncodeLine(List<TLatLong> points, out string encodedPoints)
    {
        int preLat = 0;
        int preLong = 0;
        DateTime preDate = DateTime.MinValue;
        encodedPoints = string.Empty;
        foreach (TLatLong point in points)
        {
            var lat = point.Lat;
            var lon = point.Lon;
            var microSecPre = point.DateTime - preDate;
            // Math.Floor rounds toward negative infinity, so 1.234567 becomes 123456 and -1.234567
            // becomes -123457.
            var latitude = (int)Math.Floor(lat * 100000);
            var longitude = (int)Math.Floor(lon * 100000);
            var deltaLatitude = latitude - preLat;
            var deltaLongitude = longitude - preLong;
            var duration = preDate == DateTime.MinValue ? 0 : microSecPre.TotalMilliseconds;

            preLat = latitude;
            preLong = longitude;
            preDate = point.DateTime;
            encodedPoints += EncodeSignedNumber(deltaLatitude) + EncodeSignedNumber(deltaLongitude);
        }
    }

    /// <summary>
    /// Doubling, then inverting negatives, moves the sign into the lowest bit, e.g. -1 becomes 1
    /// and 3 becomes 6.
    /// </summary>
    static string EncodeSignedNumber(int num)
    {
        int sgn_num = num << 1;
        if (num < 0) sgn_num = ~(sgn_num);
        return (EncodeNumber(sgn_num));
    }

    /// <summary>
    /// Emits the low 5 bits first and sets 0x20 on every chunk but the last as a continuation flag;
    /// e.g. 100 gives 4 with the flag plus 63, which is 'c', then 3 plus 63, which is 'B'.
    /// </summary>
    static string EncodeNumber(int num)
    {
        StringBuilder encodeString = new StringBuilder();
        while (num >= 0x20)
        {
            encodeString.Append((char)((0x20 | (num & 0x1f)) + minASCII));
            num >>= binaryChunkSize;
        }
        encodeString.Append((char)(num + minASCII));
        return encodeString.ToString();
    }

    /// <summary>
    /// The new list holds the same item references, so changing the list leaves the source
    /// untouched but changing an item does not.
    /// </summary>
    public static List<T> CloneList<T>(List<T> list) where T : TLatLong
    {
        List<T> clonedList = new List<T>();
        foreach (T item in list)
        {
            clonedList.Add(item);
        }
        return clonedList;
    }

    /// <summary>
    /// Reads chunks until one lacks the 0x20 flag and optionally undoes the sign step. When
    /// differential is set it keeps a running sum, so delta-coded data comes back as absolute
    /// values, unscaled; null or empty data gives an empty list.
    /// </summary>
    public static List<int> DecodeLine(string data, bool signed, bool differential = false)
    {
        var decoded = new List<int>();
        if (string.IsNullOrEmpty(data))
        {
            return decoded;
        }

        var delta = 0;

        var currDecodingPosition = 0;
        while (currDecodingPosition < data.Length)
        {
            int nextChunk;
            var shift = 0;
            var result = 0;
            do
            {
                nextChunk = data[currDecodingPosition++] - minASCII;
                result |= ((nextChunk & 0x1f) << shift);
                shift += binaryChunkSize;
            }
            while (nextChunk >= 0x20);

            var finalResultForChunk = signed
                ? ((result & 1) == 1) ? ~(result >> 1) : result >> 1
                : result;

            delta = differential ? delta + finalResultForChunk : finalResultForChunk;

            decoded.Add(delta);
        }

        return decoded;
    }

    /// <summary>
    /// Reads the values in pairs, latitude then longitude, adds each to a running total and scales
    /// both totals by 1E-05 for every point.
    /// </summary>
    public static List<TLatLong> DecodeLine(this string encoded)
    {
        if (string.IsNullOrEmpty(encoded))
        {
            return new List<TLatLong>();
        }
        int len = encoded.Length;
        int index = 0;
        List<TLatLong> array = new List<TLatLong>();
        double lat = 0;
        double lng = 0;
        while (index < len)
        {
            int b;
            int shift = 0;
            int result = 0;
            do
            {
                b = encoded[index++] - minASCII;
                result |= (b & 0x1f) << shift;
                shift += binaryChunkSize;
            } while (b >= 0x20);
            double dlat = ((result & 1) == 1 ? ~(result >> 1) : (result >> 1));
            lat += dlat;
            shift = 0;
            result = 0;
            do
            {
                b = encoded[index++] - minASCII;
                result |= (b & 0x1f) << shift;
                shift += binaryChunkSize;
            }
            while (b >= 0x20);
            double dlng = ((result & 1) == 1 ? ~(result >> 1) : (result >> 1));
            lng += dlng;
            array.Add(new TLatLong(lat * 1E-05, lng * 1E-05));
        }
        return array;
    }

    public static decimal ConvertKmToMiles(this decimal kilometers) => kilometers * 0.621371192m;


    public static decimal ConvertMilesToKm(this decimal miles) => miles / 0.621371192m;

    public static decimal ConvertLiterToGallon(this decimal liters) => liters / 4.54609m;

    public static double ConvertKmToMiles(this double kilometers) => kilometers * 0.621371192;
    /// <summary>
    /// Int overloads truncate toward zero, so 10 km becomes 6 miles.
    /// </summary>
    public static int ConvertKmToMiles(this int kilometers) => (int)(kilometers * 0.621371192);

    public static double ConvertMilesToKm(this double miles) => miles / 0.621371192;
    public static int ConvertMilesToKm(this int miles) => (int)(miles / 0.621371192);

    public static double ConvertLiterToGallon(this double liters) => liters / 4.54609;
    public static double ConvertLiKmToGalMile(this double litersPerKm) => litersPerKm / 2.82481;

    /// <summary>
    /// Whole hours and minutes, with no wrap at a day: 25.5 hours gives "25:30".
    /// </summary>
    public static string ToHoursAndMinutes(this TimeSpan duration) =>
        string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:00}:{1:mm}", (int)duration.TotalHours, duration);
}
