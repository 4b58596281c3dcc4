namespace Headless;
public static class HeadlessEssentials { public static void Install() { } }
