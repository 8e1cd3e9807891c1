/*
 * Maps counts and numeric strings to true when they are positive, so zero or less reads as false.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EvdeVik.Helpers.Converters;

public class IntToBoolConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is int intValue)
        {
            return intValue > 0;
        }

        if (value is long longValue)
        {
            return longValue > 0;
        }

        if (value is short shortValue)
        {
            return shortValue > 0;
        }

        if (value is string stringValue)
        {
            // A numeric string is judged by its parsed value, so "0" gives false and "3" gives
            // true. A non-numeric string such as "abc" gives true because it is not empty.
            return int.TryParse(stringValue, out var intParsedValue) ? intParsedValue > 0 : !string.IsNullOrEmpty(stringValue);
        }

        // Null and other types give false.
        return false;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
