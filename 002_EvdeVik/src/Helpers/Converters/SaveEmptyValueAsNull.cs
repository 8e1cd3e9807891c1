using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace EvdeVik.Helpers.Converters;

/// <summary>
/// Passes values through unchanged; on the way back an empty or blank entry text becomes null,
/// so an emptied field is not saved as an empty string.
/// </summary>
public class SaveEmptyValueAsNull : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is string text && string.IsNullOrWhiteSpace(text) ? null : value;
}
