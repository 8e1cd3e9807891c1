// Stand-in for the EvdeVik backend on net10.0: lenient readers for request bodies and query strings,
// in the formats the app's Refit client writes (camelCase or any case, enums as names or numbers,
// query dates as MM/dd/yyyy HH:mm:ss, bools as True/False). Not the backend's code.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace EvdeVikServer;

public static class J
{
    /// <summary>Writes the app's wire format: camelCase names, enums as numbers.</summary>
    public static readonly JsonSerializerOptions Out = new(JsonSerializerDefaults.Web) { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    /// <summary>Reads seed.json: any case, enums as names or numbers.</summary>
    public static readonly JsonSerializerOptions SeedOptions = new(JsonSerializerDefaults.Web)
    {
        Converters = { new JsonStringEnumConverter() },
        ReadCommentHandling = JsonCommentHandling.Skip,
        AllowTrailingCommas = true,
    };

    static readonly JsonNodeOptions NodeOptions = new() { PropertyNameCaseInsensitive = true };

    /// <summary>Parses a request body as a case-insensitive JSON object; null when it is not one.</summary>
    public static async Task<JsonObject?> ReadObject(HttpRequest request)
    {
        try
        {
            using var reader = new StreamReader(request.Body);
            var text = await reader.ReadToEndAsync();
            return string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text, NodeOptions) as JsonObject;
        }
        catch (JsonException)
        {
            return null;
        }
    }

    public static JsonNode? Get(this JsonObject? o, string name) => o is not null && o.TryGetPropertyValue(name, out var n) ? n : null;

    public static string? Str(this JsonObject? o, string name) => o.Get(name) is JsonValue v && v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : null;

    public static decimal? Dec(this JsonObject? o, string name) => Dec(o.Get(name));

    public static decimal? Dec(JsonNode? n)
    {
        if (n is not JsonValue v) return null;
        return v.GetValueKind() switch
        {
            JsonValueKind.Number => v.TryGetValue<decimal>(out var d) ? d : (decimal)v.GetValue<double>(),
            JsonValueKind.String => decimal.TryParse(v.GetValue<string>(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : null,
            _ => null,
        };
    }

    public static long? Long(this JsonObject? o, string name) => Dec(o.Get(name)) is { } d ? (long)d : null;

    public static double? Dbl(this JsonObject? o, string name) => Dec(o.Get(name)) is { } d ? (double)d : null;

    public static bool? Bool(this JsonObject? o, string name) => o.Get(name) is JsonValue v
        ? v.GetValueKind() switch { JsonValueKind.True => true, JsonValueKind.False => false, JsonValueKind.String => bool.TryParse(v.GetValue<string>(), out var b) ? b : null, _ => null }
        : null;

    public static DateTime? Date(this JsonObject? o, string name) => ParseDate(o.Str(name));

    /// <summary>An enum given as a number or as a name in any case ("tOTPToken", "totpToken", "fromToWork").</summary>
    public static T? Enum<T>(this JsonObject? o, string name) where T : struct, Enum => ParseEnum<T>(o.Get(name));

    public static T? ParseEnum<T>(JsonNode? n) where T : struct, Enum
    {
        if (n is not JsonValue v) return null;
        if (v.GetValueKind() == JsonValueKind.Number)
        {
            var number = (long)v.GetValue<decimal>();
            return System.Enum.IsDefined(typeof(T), System.Enum.ToObject(typeof(T), number)) ? (T)System.Enum.ToObject(typeof(T), number) : null;
        }
        return v.GetValueKind() == JsonValueKind.String ? ParseEnum<T>(v.GetValue<string>()) : null;
    }

    public static T? ParseEnum<T>(string? text) where T : struct, Enum
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        if (long.TryParse(text, out var number))
            return System.Enum.IsDefined(typeof(T), System.Enum.ToObject(typeof(T), number)) ? (T)System.Enum.ToObject(typeof(T), number) : null;
        return System.Enum.TryParse<T>(text.Trim(), true, out var value) && System.Enum.IsDefined(value) ? value : null;
    }

    static readonly string[] DateFormats = ["MM/dd/yyyy HH:mm:ss", "M/d/yyyy H:mm:ss", "MM/dd/yyyy", "yyyy-MM-dd"];

    /// <summary>Query dates come as invariant MM/dd/yyyy HH:mm:ss without a zone; bodies carry ISO 8601.
    /// Times with an offset are turned into this machine's local time, as the app and server share it.</summary>
    public static DateTime? ParseDate(string? text)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        if (DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var exact)) return exact;
        if (DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dto) && HasZone(text))
            return DateTime.SpecifyKind(dto.LocalDateTime, DateTimeKind.Unspecified);
        return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var plain) ? DateTime.SpecifyKind(plain, DateTimeKind.Unspecified) : null;
    }

    static bool HasZone(string text) => text.EndsWith('Z') || (text.Length > 6 && (text[^6] == '+' || text[^6] == '-') && text[^3] == ':');
}

/// <summary>Query string readers: an empty value (a null Refit template parameter) counts as absent.</summary>
public static class Q
{
    public static string? S(this HttpContext c, string name)
    {
        var value = c.Request.Query[name].ToString();
        return string.IsNullOrEmpty(value) ? null : value;
    }

    public static long? L(this HttpContext c, string name) => long.TryParse(c.S(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : null;

    public static bool? B(this HttpContext c, string name) => bool.TryParse(c.S(name), out var v) ? v : null;

    public static DateTime? D(this HttpContext c, string name) => J.ParseDate(c.S(name));

    /// <summary>Values given repeated (a=1&a=2) or as one comma list (a=1,2).</summary>
    public static List<string> Multi(this HttpContext c, string name) =>
        c.Request.Query[name].SelectMany(v => (v ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)).ToList();
}
