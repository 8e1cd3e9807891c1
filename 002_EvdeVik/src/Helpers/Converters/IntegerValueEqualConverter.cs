/*
 * Tests whether an int or long binding value equals a target and returns a bool. The target comes
 * from the converter parameter when it has the same integer type as the value or is a string that
 * parses. Otherwise it comes from the bindable CompareToParam, which can itself be bound.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EvdeVik.Helpers.Converters;

public class IntegerValueEqualConverter : BindableObject, IValueConverter, IMarkupExtension
{
    public static readonly BindableProperty CompareToParamProperty = BindableProperty.Create(
        nameof(CompareToParam),
        typeof(long),
        typeof(IntegerValueEqualConverter),
        null,
        BindingMode.OneWay);

    public long CompareToParam
    {
        get => (long)GetValue(CompareToParamProperty);
        set
        {
            if (CompareToParam == value)
            {
                return;
            }

            SetValue(CompareToParamProperty, value);
            OnPropertyChanged(nameof(CompareToParam));
        }
    }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is int intValue)
        {
            // A parameter of the other integer type falls through to CompareToParam. For example,
            // value 3 with a boxed long 3 as parameter and CompareToParam 0 gives false.
            return parameter switch
            {
                int paramInt => intValue == paramInt,
                string paramString when int.TryParse(paramString, out var paramParsed) => intValue == paramParsed,
                _ => intValue == CompareToParam
            };
        }

        if (value is long longValue)
        {
            return parameter switch
            {
                long paramLong => longValue == paramLong,
                string paramString when long.TryParse(paramString, out var paramParsed) => longValue == paramParsed,
                _ => longValue == CompareToParam
            };
        }

        // Any other value type, or null, never counts as equal.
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
