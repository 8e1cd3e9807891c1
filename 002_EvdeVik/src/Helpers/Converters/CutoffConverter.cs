/*
 * Turns a number or numeric string into whether it exceeds Cutoff, for showing content above a
 * threshold.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace EvdeVik.Helpers.Converters;

public class CutoffConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is string)
        {
            var result = 0;
            // A string that does not parse leaves result at 0, so with Cutoff 5, "abc" gives false
            // and "7" gives true.
            int.TryParse(value as string, out result);
            return result > Cutoff;
        }
        if (value is long)
        {
            var longValue = (long)value;
            return longValue > Cutoff;
        }
        if (value is int)
        {
            var intValue = (int)value;
            return intValue > Cutoff;
        }

        // Any other type, including null, counts as above the cutoff.
        return true;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    public int Cutoff { get; set; }
}
