// Stand-in for the Mac Catalyst implementations of MAUI Essentials, which throw on plain net10.0: Preferences (in memory),
// FileSystem (rooted at HEADLESS_APPDATA or a temp folder), DeviceInfo (MacCatalyst, Desktop), AppInfo (Light theme) and
// FilePicker (a document picker on the host's overlay stack, answered with a path).
using Microsoft.Maui.Devices;

namespace Headless;

public static class HeadlessEssentials
{
    static bool _installed;

    public static void Install()
    {
        if (_installed) return;
        _installed = true;
        Preferences.SetDefault(new MemoryPreferences());
        FileSystem.SetCurrent(new HostFileSystem());
        DeviceInfo.SetCurrent(new MacDeviceInfo());
        AppInfo.SetCurrent(new HostAppInfo());
        FilePicker.SetDefault(new HostFilePicker());
    }

    sealed class MemoryPreferences : IPreferences
    {
        readonly Dictionary<string, object?> _values = [];
        static string Key(string key, string? shared) => (shared ?? "") + "/" + key;
        public bool ContainsKey(string key, string? sharedName = null) => _values.ContainsKey(Key(key, sharedName));
        public void Remove(string key, string? sharedName = null) => _values.Remove(Key(key, sharedName));
        public void Clear(string? sharedName = null) =>
            _values.Keys.Where(k => k.StartsWith((sharedName ?? "") + "/")).ToList().ForEach(k => _values.Remove(k));
        public void Set<T>(string key, T value, string? sharedName = null) => _values[Key(key, sharedName)] = value;
        public T Get<T>(string key, T defaultValue, string? sharedName = null) =>
            _values.TryGetValue(Key(key, sharedName), out var v) && v is T t ? t : defaultValue;
    }

    sealed class HostFileSystem : IFileSystem
    {
        static readonly string Root = Environment.GetEnvironmentVariable("HEADLESS_APPDATA") is { Length: > 0 } dir
            ? Path.GetFullPath(dir) : Path.Combine(Path.GetTempPath(), "headless-appdata");
        public string AppDataDirectory => Directory.CreateDirectory(Path.Combine(Root, "AppData")).FullName;
        public string CacheDirectory => Directory.CreateDirectory(Path.Combine(Root, "Cache")).FullName;
        public Task<Stream> OpenAppPackageFileAsync(string filename) => Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));
        public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
    }

    sealed class MacDeviceInfo : IDeviceInfo
    {
        /// <summary>
        /// Model, Manufacturer and the 14.0 version are fixed here, whereas MAUI's DeviceInfo
        /// reports the values of the machine it runs on.
        /// </summary>
        public string Model => "Headless";
        public string Manufacturer => "Headless";
        public string Name => Environment.MachineName;
        public string VersionString => "14.0";
        public Version Version => new(14, 0);
        public DevicePlatform Platform => DevicePlatform.MacCatalyst;
        public DeviceIdiom Idiom => DeviceIdiom.Desktop;
        public DeviceType DeviceType => DeviceType.Physical;
    }

    sealed class HostAppInfo : IAppInfo
    {
        static readonly System.Reflection.AssemblyName Entry = System.Reflection.Assembly.GetEntryAssembly()?.GetName() ?? new("app");
        public string PackageName => Entry.Name ?? "app";
        public string Name => Entry.Name ?? "app";
        public string VersionString => Version.ToString();
        public Version Version => Entry.Version ?? new(1, 0);
        /// <summary>
        /// The build number comes from the entry assembly's version here, whereas MAUI on Apple
        /// platforms reads it from the app bundle.
        /// </summary>
        public string BuildString => Version.Build.ToString();
        public AppTheme RequestedTheme => AppTheme.Light;
        public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
        public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
        /// <summary>
        /// Does nothing here, whereas MAUI's ShowSettingsUI brings up the platform's settings for
        /// the app.
        /// </summary>
        public void ShowSettingsUI() { }
    }

    sealed class HostFilePicker : IFilePicker
    {
        public async Task<FileResult?> PickAsync(PickOptions? options = null) => (await PickMultipleAsync(options))?.FirstOrDefault();

        public Task<IEnumerable<FileResult>?> PickMultipleAsync(PickOptions? options = null)
        {
            var tcs = new TaskCompletionSource<IEnumerable<FileResult>?>();
            var types = options?.FileTypes?.Value.Select(t => new UniformTypeIdentifiers.UTType(t)).ToArray() ?? [UniformTypeIdentifiers.UTTypes.Item];
            var picker = new UIKit.UIDocumentPickerViewController(types);
            picker.DidPickDocumentAtUrls += (s, e) => tcs.TrySetResult(e.Urls.Select(u => new FileResult(u.Path!)).ToList());
            picker.WasCancelled += (s, e) => tcs.TrySetResult(null);
            HeadlessHost.Overlays.Add(picker);
            return tcs.Task;
        }
    }
}
