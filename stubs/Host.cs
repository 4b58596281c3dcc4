// Headless host (placeholder being written).
namespace Headless;

public sealed class HostWindow
{
    public required Window Window { get; init; }
    public UIKit.UIWindow PlatformWindow { get; } = new();
}

public static class HeadlessHost
{
    public static List<object> Overlays { get; } = [];
    public static List<HostWindow> OpenWindows { get; } = [];
    public static HostWindow? KeyWindow => OpenWindows.LastOrDefault();
    public static void Run(Type delegateType) => throw new NotImplementedException();
}
