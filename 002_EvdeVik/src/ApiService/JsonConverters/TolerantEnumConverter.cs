using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace EvdeVik.ApiService.JsonConverters;

/// <summary>
/// Converts an enum from JSON to a CLR value and back.
/// Converts:
/// - if the CLR enum value does not exist, the fallback value "Unknown" is taken
/// - if the enum value was returned as a number that does not exist in the CLR value, the fallback value "Unknown" is taken
/// - When converting a CLR enum to JSON, it's converted to its string representation
/// </summary>
public class TolerantEnumConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        return (IsNullableType(objectType) ? Nullable.GetUnderlyingType(objectType) : objectType).IsEnum;
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        var isNullable = IsNullableType(objectType);
        var enumType = isNullable ? Nullable.GetUnderlyingType(objectType) : objectType;
        var enumNames = Enum.GetNames(enumType);

        if (reader.TokenType == JsonToken.String)
        {
            var enumText = reader.Value.ToString();

            if (!string.IsNullOrEmpty(enumText))
            {
                var match = enumNames.Where(n => string.Equals(n, enumText, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                if (match != null)
                    return Enum.Parse(enumType, match);
            }
        }
        else if (reader.TokenType == JsonToken.Integer)
        {
            var enumVal = Convert.ToInt32(reader.Value);

            if (((IEnumerable<int>)Enum.GetValues(enumType)).Contains(enumVal))
                return Enum.Parse(enumType, enumVal.ToString());
        }

        // Fallback value, when we can't parse it
        if (!isNullable)
        {
            var fallback = enumNames.Where(n => string.Equals(n, "Unknown", StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (fallback == null)
                fallback = enumNames.First();
            return Enum.Parse(enumType, fallback);
        }

        return null;
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        writer.WriteValue(value.ToString());
    }

    private bool IsNullableType(Type t)
    {
        return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>);
    }
}
