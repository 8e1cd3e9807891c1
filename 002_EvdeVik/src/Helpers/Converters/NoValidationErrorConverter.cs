/*
 * Turns a checklist validation state into true only when it is ChecklistValidationError.None, so
 * views can show content when nothing failed.
 */
using System;
using System.Globalization;
using EvdeVik.Models.Checklist;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EvdeVik.Helpers.Converters;

public class NoValidationErrorConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is ChecklistValidationError validationError)
        { 
            return validationError == ChecklistValidationError.None;
        }

        // Null or a value of any other type gives false, the same as when an error is present.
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
