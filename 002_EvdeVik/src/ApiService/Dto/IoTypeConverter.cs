/*
 * Converts IoType to and from int and string by way of its Index, so a stored or transmitted
 * number resolves back to a static IoType entry through IoType.GetByIndex.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace EvdeVik.ApiService.Dto
{
    public class IoTypeConverter : TypeConverter
    {
        /// <summary>
        /// Only int and string sources are handled here; any other source type gets the base
        /// TypeConverter answer.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(int))
                return true;

            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(int))
                return true;

            if (destinationType == typeof(string))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Ints and numeric strings both go through GetByIndex, so an index with no entry returns
        /// null rather than failing: "1100" yields IXTP8, "5000" yields null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is int)
                return IoType.GetByIndex((int)value);

            if (value is string)
            {
                // An empty string maps to null; any other non-numeric text such as "abc" throws.
                if ((string)value == string.Empty)
                    return null;

                int parsedValue;
                if (int.TryParse((string)value, out parsedValue))
                    return IoType.GetByIndex(parsedValue);
                else
                    throw new Exception(string.Format("Cannot convert '{0}' to a iotype", (string)value));
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Writes the Index, not the field name, so IXTP8 becomes 1100 or "1100", which ConvertFrom
        /// maps back to IXTP8. value must be a non-null IoType because it is cast directly.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(int))
                return ((IoType)value).Index;

            if (destinationType == typeof(string))
                return ((IoType)value).Index.ToString();

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
