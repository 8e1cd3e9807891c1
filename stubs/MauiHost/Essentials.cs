// Stand-ins for MAUI Essentials' platform implementations on net10.0: an Android phone with
// Internet, whose launcher, browser, map and mail only record what they were asked to open.
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace MauiHost;

/// <summary>What was opened outside the app: By is Launcher, Browser, Map, Email or AppInfo.</summary>
public sealed record OpenedItem(string By, string Target);

/// <summary>
/// Fixed values for a virtual Android phone at version 14, where MAUI's DeviceInfo reads the
/// running device.
/// </summary>
public sealed class HostDeviceInfo : IDeviceInfo
{
    public string Model => "MauiHost";
    public string Manufacturer => "MauiHost";
    public string Name => "MauiHost";
    public string VersionString => "14";
    public Version Version => new(14, 0);
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}

/// <summary>
/// A fixed 1080 by 2400 portrait display whose change event keeps no handlers, so it never fires,
/// and KeepScreenOn is only stored.
/// </summary>
public sealed class HostDeviceDisplay : IDeviceDisplay
{
    public bool KeepScreenOn { get; set; }
    public DisplayInfo MainDisplayInfo => new(1080, 2400, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);
    public event EventHandler<DisplayInfoChangedEventArgs>? MainDisplayInfoChanged { add { } remove { } }
}

public sealed class HostAppInfo : IAppInfo
{
    public string PackageName => "EvdeVik";
    public string Name => "EvdeVik";
    public string VersionString => "1.0.0";
    public Version Version => new(1, 0, 0);
    public string BuildString => "1";
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
    public void ShowSettingsUI() => Platform.Opened.Enqueue(new OpenedItem("AppInfo", "settings"));
}

public sealed class HostConnectivity : IConnectivity
{
    private NetworkAccess _networkAccess = NetworkAccess.Internet;

    /// <summary>
    /// Unlike MAUI, which reads the system's state, this value is set by callers, and setting the
    /// same value again raises no ConnectivityChanged.
    /// </summary>
    public NetworkAccess NetworkAccess
    {
        get => _networkAccess;
        set
        {
            if (_networkAccess == value)
                return;
            _networkAccess = value;
            ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs(value, ConnectionProfiles));
        }
    }

    public IEnumerable<ConnectionProfile> ConnectionProfiles =>
        _networkAccess == NetworkAccess.None ? [] : [ConnectionProfile.WiFi];

    public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged;
}

public sealed class HostLauncher : ILauncher
{
    /// <summary>URI schemes that some installed app can open.</summary>
    public static HashSet<string> Schemes { get; } = new(StringComparer.OrdinalIgnoreCase) { "http", "https", "market", "mailto", "tel", "geo" };

    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(Schemes.Contains(uri.Scheme));

    public Task<bool> OpenAsync(Uri uri)
    {
        if (!Schemes.Contains(uri.Scheme))
            throw new InvalidOperationException("No app can open " + uri);
        Platform.Opened.Enqueue(new OpenedItem("Launcher", uri.OriginalString));
        return Task.FromResult(true);
    }

    public Task<bool> OpenAsync(OpenFileRequest request)
    {
        Platform.Opened.Enqueue(new OpenedItem("Launcher", request.File?.FullPath ?? ""));
        return Task.FromResult(true);
    }

    public async Task<bool> TryOpenAsync(Uri uri) => await CanOpenAsync(uri) && await OpenAsync(uri);
}

public sealed class HostBrowser : IBrowser
{
    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
    {
        Platform.Opened.Enqueue(new OpenedItem("Browser", uri.OriginalString));
        return Task.FromResult(true);
    }
}

public sealed class HostMap : IMap
{
    public Task OpenAsync(double latitude, double longitude, MapLaunchOptions options) =>
        TryOpenAsync(latitude, longitude, options);

    public Task OpenAsync(Placemark placemark, MapLaunchOptions options) =>
        TryOpenAsync(placemark, options);

    public Task<bool> TryOpenAsync(double latitude, double longitude, MapLaunchOptions options)
    {
        Platform.Opened.Enqueue(new OpenedItem("Map", FormattableString.Invariant($"geo:{latitude},{longitude}")));
        return Task.FromResult(true);
    }

    public Task<bool> TryOpenAsync(Placemark placemark, MapLaunchOptions options)
    {
        // Empty parts are skipped, so Thoroughfare "Elm Street", no Locality and CountryName
        // "France" record geo:0,0?q=Elm%20Street%20France.
        Platform.Opened.Enqueue(new OpenedItem("Map", "geo:0,0?q=" + Uri.EscapeDataString(
            string.Join(" ", new[] { placemark.Thoroughfare, placemark.Locality, placemark.CountryName }.Where(x => !string.IsNullOrEmpty(x))))));
        return Task.FromResult(true);
    }
}

public sealed class HostEmail : IEmail
{
    public bool IsComposeSupported => true;

    public Task ComposeAsync(EmailMessage? message)
    {
        // Only To and Subject are recorded; Cc, Bcc, Body and attachments are dropped.
        var to = string.Join(",", message?.To ?? []);
        Platform.Opened.Enqueue(new OpenedItem("Email", "mailto:" + to + "?subject=" + Uri.EscapeDataString(message?.Subject ?? "")));
        return Task.CompletedTask;
    }
}

public sealed class HostFileSystem : IFileSystem
{
    private readonly string _packageDirectory;

    public HostFileSystem(string dataDirectory, string packageDirectory)
    {
        AppDataDirectory = Directory.CreateDirectory(Path.Combine(dataDirectory, "AppData")).FullName;
        CacheDirectory = Directory.CreateDirectory(Path.Combine(dataDirectory, "Cache")).FullName;
        _packageDirectory = packageDirectory;
    }

    public string CacheDirectory { get; }

    public string AppDataDirectory { get; }

    public Task<Stream> OpenAppPackageFileAsync(string filename) =>
        Task.FromResult<Stream>(File.OpenRead(Path.Combine(_packageDirectory, filename)));

    public Task<bool> AppPackageFileExistsAsync(string filename) =>
        Task.FromResult(File.Exists(Path.Combine(_packageDirectory, filename)));
}

public sealed class HostGeolocation : IGeolocation
{
    /// <summary>The device's position; null means no fix.</summary>
    public Location? Location { get; set; }

    public bool IsListeningForeground { get; private set; }

    public bool IsEnabled => true;

    /// <summary>
    /// Neither this event nor ListeningFailed ever fires, and listening only sets a flag, so the
    /// app sees a position only through the two getters below.
    /// </summary>
    public event EventHandler<GeolocationLocationChangedEventArgs>? LocationChanged { add { } remove { } }

    public event EventHandler<GeolocationListeningFailedEventArgs>? ListeningFailed { add { } remove { } }

    public Task<Location?> GetLastKnownLocationAsync() => Task.FromResult(Location);

    public Task<Location?> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken) => Task.FromResult(Location);

    public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request)
    {
        IsListeningForeground = true;
        return Task.FromResult(true);
    }

    public void StopListeningForeground() => IsListeningForeground = false;
}

/// <summary>No geocoding service is reached: every look-up finds nothing.</summary>
public sealed class HostGeocoding : IGeocoding
{
    public Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude) => Task.FromResult(Enumerable.Empty<Placemark>());

    public Task<IEnumerable<Location>> GetLocationsAsync(string address) => Task.FromResult(Enumerable.Empty<Location>());
}
