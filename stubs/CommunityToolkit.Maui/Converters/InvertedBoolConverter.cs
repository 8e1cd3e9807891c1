// Stand-in for CommunityToolkit.Maui on net10.0: a converter that turns true into false and back. Not the package's code.
using Microsoft.Maui.Controls;
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public class InvertedBoolConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => Invert(value);

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => Invert(value);

    static object Invert(object? value) => value is bool b
        ? !b
        : throw new ArgumentException("Value must be a bool.", nameof(value));
}
