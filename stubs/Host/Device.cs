// Stand-in for the Android device behind MAUI Essentials: Preferences and SecureStorage kept as
// JSON files in the host's data folder (so a restart keeps the sign-in), DeviceInfo (an Android
// phone), DeviceDisplay (a phone-sized screen), AppInfo, Connectivity (internet), Launcher and
// Clipboard (shown on the text screen) and FileSystem (folders under the data folder). Installed
// through Essentials' internal SetDefault/SetCurrent hooks; the named font sizes as the platform's
// dependency service.

using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Networking;

namespace Prirobex.Host;

public static class HostDevice
{
    /// <summary>Installs every stand-in; <paramref name="notice"/> receives what the screen should show.</summary>
    public static void Install(string dataFolder, Assembly app, Action<string> notice)
    {
        Directory.CreateDirectory(dataFolder);
        Hook(typeof(Preferences), "SetDefault", new HostPreferences(Path.Combine(dataFolder, "preferences.json")));
        Hook(typeof(SecureStorage), "SetDefault", new HostSecureStorage(Path.Combine(dataFolder, "secure-storage.json")));
        Hook(typeof(DeviceInfo), "SetCurrent", new HostDeviceInfo());
        Hook(typeof(DeviceDisplay), "SetCurrent", new HostDeviceDisplay());
        Hook(typeof(AppInfo), "SetCurrent", new HostAppInfo(app));
        Hook(typeof(Connectivity), "SetCurrent", new HostConnectivity());
        Hook(typeof(Launcher), "SetDefault", new HostLauncher(notice));
        Hook(typeof(Clipboard), "SetDefault", new HostClipboard(notice));
        Hook(typeof(FileSystem), "SetCurrent", new HostFileSystem(dataFolder, app));
        DependencyService.RegisterSingleton<Microsoft.Maui.Controls.Internals.IFontNamedSizeService>(new HostFontNamedSizes());
    }

    private static void Hook(Type essentials, string method, object implementation)
    {
        var setter = essentials.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                     ?? throw new MissingMethodException(essentials.FullName, method);
        setter.Invoke(null, [implementation]);
    }
}

/// <summary>A JSON file of string values, written on every change.</summary>
internal sealed class JsonStore(string path)
{
    private readonly object _lock = new();
    private Dictionary<string, Dictionary<string, string>>? _data;

    private Dictionary<string, Dictionary<string, string>> Data =>
        _data ??= File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(path)) ?? new()
            : new();

    public string? Get(string section, string key)
    {
        lock (_lock)
        {
            return Data.TryGetValue(section, out var values) && values.TryGetValue(key, out var value) ? value : null;
        }
    }

    public void Set(string section, string key, string? value)
    {
        lock (_lock)
        {
            if (!Data.TryGetValue(section, out var values)) Data[section] = values = new();
            if (value == null) values.Remove(key);
            else values[key] = value;
            Save();
        }
    }

    public void Clear(string section)
    {
        lock (_lock)
        {
            Data.Remove(section);
            Save();
        }
    }

    private void Save() => File.WriteAllText(path, JsonSerializer.Serialize(Data, new JsonSerializerOptions { WriteIndented = true }));
}

internal sealed class HostPreferences(string path) : IPreferences
{
    private readonly JsonStore _store = new(path);

    private static string Section(string? sharedName) => string.IsNullOrEmpty(sharedName) ? "default" : sharedName;

    public bool ContainsKey(string key, string? sharedName = null) => _store.Get(Section(sharedName), key) != null;

    public void Remove(string key, string? sharedName = null) => _store.Set(Section(sharedName), key, null);

    public void Clear(string? sharedName = null) => _store.Clear(Section(sharedName));

    /// <summary>
    /// Any value is stored as text here, whereas MAUI's Preferences throws NotSupportedException
    /// for types other than its supported primitives, strings and dates.
    /// </summary>
    public void Set<T>(string key, T value, string? sharedName = null)
    {
        string? text = value switch
        {
            null => null,
            DateTime d => d.ToBinary().ToString(CultureInfo.InvariantCulture),
            DateTimeOffset o => o.ToString("O", CultureInfo.InvariantCulture),
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => value.ToString(),
        };
        _store.Set(Section(sharedName), key, text);
    }

    public T Get<T>(string key, T defaultValue, string? sharedName = null)
    {
        var text = _store.Get(Section(sharedName), key);
        if (text == null) return defaultValue;
        var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        object value = type == typeof(string) ? text
            : type == typeof(DateTime) ? DateTime.FromBinary(long.Parse(text, CultureInfo.InvariantCulture))
            : type == typeof(DateTimeOffset) ? DateTimeOffset.Parse(text, CultureInfo.InvariantCulture)
            : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        return (T)value;
    }
}

/// <summary>The phone's secure store; here a plain JSON file in the host's data folder.</summary>
internal sealed class HostSecureStorage(string path) : ISecureStorage
{
    private readonly JsonStore _store = new(path);

    public Task<string?> GetAsync(string key) => Task.FromResult(_store.Get("secure", key));

    public Task SetAsync(string key, string value)
    {
        _store.Set("secure", key, value);
        return Task.CompletedTask;
    }

    public bool Remove(string key)
    {
        var had = _store.Get("secure", key) != null;
        _store.Set("secure", key, null);
        return had;
    }

    public void RemoveAll() => _store.Clear("secure");
}

internal sealed class HostDeviceInfo : IDeviceInfo
{
    public string Model => "Host Phone";
    public string Manufacturer => "Host";
    public string Name => "host-phone";
    public string VersionString => "14";
    public Version Version => new(14, 0);
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}

/// <summary>The phone's text sizes behind XAML's named font sizes (FontSize="Large"), in device-independent units.</summary>
internal sealed class HostFontNamedSizes : Microsoft.Maui.Controls.Internals.IFontNamedSizeService
{
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Micro => 10,
        NamedSize.Caption => 12,
        NamedSize.Medium => 17,
        NamedSize.Body or NamedSize.Subtitle => 16,
        NamedSize.Large => 22,
        NamedSize.Title => 24,
        NamedSize.Header => 96,
        _ => 14,
    };
}

internal sealed class HostDeviceDisplay : IDeviceDisplay
{
    public bool KeepScreenOn { get; set; }

    public DisplayInfo MainDisplayInfo { get; } =
        new(1080, 2340, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);

    /// <summary>
    /// Adding a handler does nothing, so this event never fires, unlike MAUI's, which reports
    /// rotation and density changes; KeepScreenOn above is only stored and keeps no screen awake.
    /// </summary>
    public event EventHandler<DisplayInfoChangedEventArgs>? MainDisplayInfoChanged { add { } remove { } }
}

/// <summary>The app's identity, read from the app's assembly.</summary>
internal sealed class HostAppInfo(Assembly app) : IAppInfo
{
    private readonly AssemblyName _name = app.GetName();

    public string PackageName => _name.Name!;
    public string Name => _name.Name!;
    public string VersionString => Version.ToString(3);
    public Version Version => _name.Version ?? new Version(1, 0, 0);
    public string BuildString => Version.Revision.ToString(CultureInfo.InvariantCulture);
    /// <summary>
    /// Empty body, whereas MAUI's AppInfo opens the app's page in the system settings.
    /// </summary>
    public void ShowSettingsUI() { }
    /// <summary>
    /// Always Light, whereas MAUI reports the device's current theme.
    /// </summary>
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}

internal sealed class HostConnectivity : IConnectivity
{
    public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];
    public NetworkAccess NetworkAccess => NetworkAccess.Internet;
    /// <summary>
    /// Handlers are dropped and NetworkAccess never changes, so unlike MAUI's Connectivity this
    /// never reports a lost or regained connection.
    /// </summary>
    public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged { add { } remove { } }
}

/// <summary>Opening an address shows it on the screen; the phone would switch to another app.</summary>
internal sealed class HostLauncher(Action<string> notice) : ILauncher
{
    /// <summary>
    /// Every address counts as openable here, whereas MAUI asks the platform whether some app can
    /// handle it.
    /// </summary>
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);

    public Task<bool> OpenAsync(Uri uri)
    {
        notice($"[launcher] opened {uri}");
        return Task.FromResult(true);
    }

    public Task<bool> OpenAsync(OpenFileRequest request)
    {
        notice($"[launcher] opened file {request.File?.FullPath}");
        return Task.FromResult(true);
    }

    /// <summary>
    /// This never returns false, because OpenAsync always reports success, whereas MAUI's
    /// TryOpenAsync gives false when no app can handle the address.
    /// </summary>
    public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
}

internal sealed class HostClipboard(Action<string> notice) : IClipboard
{
    private string? _text;

    public bool HasText => !string.IsNullOrEmpty(_text);

    public Task SetTextAsync(string? text)
    {
        _text = text;
        notice($"[clipboard] {text}");
        ClipboardContentChanged?.Invoke(this, EventArgs.Empty);
        return Task.CompletedTask;
    }

    public Task<string?> GetTextAsync() => Task.FromResult(_text);

    public event EventHandler<EventArgs>? ClipboardContentChanged;
}

/// <summary>App data and cache folders under the data folder; package files next to the app's assembly.</summary>
internal sealed class HostFileSystem(string dataFolder, Assembly app) : IFileSystem
{
    public string CacheDirectory { get; } = Directory.CreateDirectory(Path.Combine(dataFolder, "cache")).FullName;
    public string AppDataDirectory { get; } = Directory.CreateDirectory(Path.Combine(dataFolder, "files")).FullName;

    private string PackageFile(string filename) =>
        Path.Combine(Path.GetDirectoryName(app.Location) ?? AppContext.BaseDirectory, filename);

    public Task<Stream> OpenAppPackageFileAsync(string filename) =>
        Task.FromResult<Stream>(File.OpenRead(PackageFile(filename)));

    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(PackageFile(filename)));
}
