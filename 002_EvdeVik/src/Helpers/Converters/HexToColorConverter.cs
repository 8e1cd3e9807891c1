/*
 * Converts between hex strings and MAUI colors in bindings, and falls back to fixed colors for
 * other inputs.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Helpers.Converters;

public class HexToColorConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is string hex)
        {
            return Color.FromArgb(hex);
        }

        return Colors.Aqua;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is Color color)
        {
            return color.ToHex();
        }

        return "#FF5733"; // Default hex color
    }

    /// <summary>
    /// Returns itself, so the converter can be created inline as a XAML markup extension.
    /// </summary>
    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
