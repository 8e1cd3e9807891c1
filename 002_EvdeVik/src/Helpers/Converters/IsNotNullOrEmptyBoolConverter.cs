/*
 * Reports whether a binding value is present: not empty for strings, not null for anything else.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EvdeVik.Helpers.Converters;

public class IsNotNullOrEmptyBoolConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is string stringValue)
        {
            // Only an empty string counts as missing, so a string of spaces gives true.
            return !string.IsNullOrEmpty(stringValue);
        }

        return value != null;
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
