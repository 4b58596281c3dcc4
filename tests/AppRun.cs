using System.Diagnostics;

namespace CutSettingTool.Tests;

/// <summary>
/// One start of the program from its real start (Program.Main with -f), on a fresh copy of stubs/host-data,
/// driven by commands on standard input.
/// </summary>
public sealed class AppRun
{
    static readonly string Root = FindRoot();
    static readonly string Configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent!.Name;

    /// <summary>The copy of the host data; the input file list names paths relative to <see cref="Dir"/>.</summary>
    public string Dir { get; } = Directory.CreateTempSubdirectory("cst-").FullName;
    public string Data => Path.Combine(Dir, "stubs", "host-data");
    public string Presets => Path.Combine(Data, "Presets");

    public AppRun()
    {
        CopyDirectory(Path.Combine(Root, "stubs", "host-data"), Data);
    }

    /// <summary>Runs the program with the commands and returns what it printed.</summary>
    public string Run(params string[] commands) => RunWith(["-f", "stubs/host-data/CutSettingToolInput.json"], commands);

    public string RunWith(string[] args, params string[] commands)
    {
        var info = new ProcessStartInfo("dotnet") { WorkingDirectory = Dir, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
        info.ArgumentList.Add(Path.Combine(Root, "src", "bin", Configuration, "net10.0", "CutSettingTool.dll"));
        foreach (var a in args) info.ArgumentList.Add(a);
        info.Environment["HEADLESS_APPDATA"] = Path.Combine(Dir, "appdata");
        using var process = Process.Start(info)!;
        var error = process.StandardError.ReadToEndAsync();
        foreach (var c in commands) process.StandardInput.WriteLine(c);
        process.StandardInput.Close();
        var output = process.StandardOutput.ReadToEnd();
        if (!process.WaitForExit(120_000)) process.Kill(true);
        return output + error.Result;
    }

    public string Read(string relative) => File.ReadAllText(Path.Combine(Data, relative));

    static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "CutSettingTool.sln"))) dir = dir.Parent!;
        return dir.FullName;
    }

    static void CopyDirectory(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (var file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (var dir in Directory.GetDirectories(from)) CopyDirectory(dir, Path.Combine(to, Path.GetFileName(dir)));
    }
}
