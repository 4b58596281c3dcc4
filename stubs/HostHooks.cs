// Compiled into the app (not the stand-in library): installs the headless Essentials before Program.Main runs.
static class HostHooks
{
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Init() => Headless.HeadlessEssentials.Install();
}
