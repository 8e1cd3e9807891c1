/*
 * Passes decimal, int and short binding values through the ConvertKmToMiles extensions and returns
 * any other value unchanged.
 */
using System;
using System.Globalization;
using EvdeVik.Helpers.Extensions;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EvdeVik.Helpers.Converters;

public class MeasurementSystemConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is decimal decimalValue)
        {
            return decimalValue.ConvertKmToMiles();
        }
        if (value is int intValue)
        {
            return intValue.ConvertKmToMiles();
        }
        if (value is short shortValue)
        {
            // A short is widened to int so that it gets the same handling as an int.
            return ((int)shortValue).ConvertKmToMiles();
        }
        // Null and other types, such as double, are returned unchanged.
        return value;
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
