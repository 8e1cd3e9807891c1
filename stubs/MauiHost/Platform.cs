// Stand-in for the Android host's part of MAUI on net10.0: Install sets the dispatcher and every
// Essentials implementation the app uses, through MAUI's internal SetDefault/SetCurrent methods.
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace MauiHost;

public static partial class Platform
{
    public static HostDispatcher Dispatcher { get; } = new();

    public static HostConnectivity Connectivity { get; private set; } = new();

    public static HostGeolocation Geolocation { get; private set; } = new();

    public static FilePreferences? Preferences { get; private set; }

    /// <summary>Everything the launcher, browser, map, mail and settings were asked to open.</summary>
    public static ConcurrentQueue<OpenedItem> Opened { get; } = new();

    /// <summary>Errors thrown by work on the main thread (they would end the app).</summary>
    public static ConcurrentQueue<Exception> DispatchErrors { get; } = new();

    /// <summary>
    /// Sets the dispatcher and the Essentials implementations. Preferences are kept in
    /// dataDirectory/preferences.json, SecureStorage in dataDirectory/securestorage.json,
    /// FileSystem.AppDataDirectory and CacheDirectory are dataDirectory/AppData and /Cache, and
    /// app package files (FileSystem.OpenAppPackageFileAsync) are read from appPackageDirectory
    /// (default: the program's folder).
    /// </summary>
    public static void Install(string dataDirectory, string? appPackageDirectory = null)
    {
        Directory.CreateDirectory(dataDirectory);

        DispatcherProvider.SetCurrent(Dispatcher);
        Call(typeof(MainThread), "SetCustomImplementation",
            new Func<bool>(() => !Dispatcher.IsDispatchRequired),
            new Action<Action>(action => Dispatcher.Dispatch(action)));

        Preferences = new FilePreferences(Path.Combine(dataDirectory, "preferences.json"));
        Connectivity = new HostConnectivity();
        Geolocation = new HostGeolocation();

        Call(typeof(Microsoft.Maui.Storage.Preferences), "SetDefault", Preferences);
        Call(typeof(SecureStorage), "SetDefault", new FileSecureStorage(Path.Combine(dataDirectory, "securestorage.json")));
        Call(typeof(FileSystem), "SetCurrent", new HostFileSystem(dataDirectory, appPackageDirectory ?? AppContext.BaseDirectory));
        Call(typeof(Microsoft.Maui.Networking.Connectivity), "SetCurrent", Connectivity);
        Call(typeof(DeviceInfo), "SetCurrent", new HostDeviceInfo());
        Call(typeof(DeviceDisplay), "SetCurrent", new HostDeviceDisplay());
        Call(typeof(AppInfo), "SetCurrent", new HostAppInfo());
        Call(typeof(Launcher), "SetDefault", new HostLauncher());
        Call(typeof(Browser), "SetDefault", new HostBrowser());
        Call(typeof(Map), "SetDefault", new HostMap());
        Call(typeof(Email), "SetDefault", new HostEmail());
        Call(typeof(Microsoft.Maui.Devices.Sensors.Geolocation), "SetDefault", Geolocation);
        Call(typeof(Geocoding), "SetCurrent", new HostGeocoding());
    }

    private static void Call(Type type, string name, params object[] arguments)
    {
        var method = type.GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            ?? throw new MissingMethodException(type.FullName, name);
        method.Invoke(null, arguments);
    }
}
