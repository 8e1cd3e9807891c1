// Stand-in for MAUI Essentials' Preferences and SecureStorage on net10.0: values kept as invariant
// strings in a JSON file ({ "sharedName": { "key": "value" } }), written after every change.
using System.Globalization;
using System.Text.Json;
using Microsoft.Maui.Storage;

namespace MauiHost;

public sealed class JsonFileStore
{
    private readonly object _gate = new();
    private readonly Dictionary<string, Dictionary<string, string>> _data;

    public JsonFileStore(string path)
    {
        FilePath = path;
        _data = File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(path)) ?? new()
            : new();
    }

    public string FilePath { get; }

    public string? Get(string section, string key)
    {
        lock (_gate)
            return _data.TryGetValue(section, out var values) && values.TryGetValue(key, out var value) ? value : null;
    }

    public bool Contains(string section, string key) => Get(section, key) is not null;

    public void Set(string section, string key, string? value)
    {
        lock (_gate)
        {
            if (value is null)
            {
                if (!_data.TryGetValue(section, out var values) || !values.Remove(key))
                    return;
            }
            else
            {
                if (!_data.TryGetValue(section, out var values))
                    _data[section] = values = new();
                values[key] = value;
            }
            Save();
        }
    }

    public bool Clear(string section)
    {
        lock (_gate)
        {
            if (!_data.Remove(section))
                return false;
            Save();
            return true;
        }
    }

    private void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath))!);
        var temp = FilePath + ".tmp";
        File.WriteAllText(temp, JsonSerializer.Serialize(_data, new JsonSerializerOptions { WriteIndented = true }));
        File.Move(temp, FilePath, true);
    }
}

public sealed class FilePreferences : IPreferences
{
    public const string DefaultSection = "default";

    private readonly JsonFileStore _store;

    public FilePreferences(string path) => _store = new JsonFileStore(path);

    public string FilePath => _store.FilePath;

    public bool ContainsKey(string key, string? sharedName = null) => _store.Contains(Section(sharedName), key);

    public void Remove(string key, string? sharedName = null) => _store.Set(Section(sharedName), key, null);

    public void Clear(string? sharedName = null) => _store.Clear(Section(sharedName));

    /// <summary>
    /// Any value that converts to a string is stored, whereas MAUI's Preferences throws
    /// NotSupportedException for types it does not support.
    /// </summary>
    public void Set<T>(string key, T value, string? sharedName = null) =>
        _store.Set(Section(sharedName), key, value switch
        {
            null => null,
            DateTime d => d.ToString("O", CultureInfo.InvariantCulture),
            DateTimeOffset d => d.ToString("O", CultureInfo.InvariantCulture),
            _ => Convert.ToString(value, CultureInfo.InvariantCulture),
        });

    public T Get<T>(string key, T defaultValue, string? sharedName = null)
    {
        var text = _store.Get(Section(sharedName), key);
        if (text is null)
            return defaultValue;
        try
        {
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            object value = type == typeof(DateTime)
                ? DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                : type == typeof(DateTimeOffset)
                    ? DateTimeOffset.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                    : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            return (T)value;
        }
        catch (Exception ex) when (ex is FormatException or InvalidCastException or OverflowException)
        {
            return defaultValue;
        }
    }

    private static string Section(string? sharedName) => string.IsNullOrEmpty(sharedName) ? DefaultSection : sharedName;
}

/// <summary>
/// Values are kept as plain text in the JSON file, not encrypted as MAUI's SecureStorage keeps
/// them.
/// </summary>
public sealed class FileSecureStorage : ISecureStorage
{
    private const string Section = "secure";

    private readonly JsonFileStore _store;

    public FileSecureStorage(string path) => _store = new JsonFileStore(path);

    public Task<string?> GetAsync(string key) => Task.FromResult(_store.Get(Section, key));

    public Task SetAsync(string key, string value)
    {
        ArgumentNullException.ThrowIfNull(value);
        _store.Set(Section, key, value);
        return Task.CompletedTask;
    }

    public bool Remove(string key)
    {
        var had = _store.Contains(Section, key);
        _store.Set(Section, key, null);
        return had;
    }

    public void RemoveAll() => _store.Clear(Section);
}
