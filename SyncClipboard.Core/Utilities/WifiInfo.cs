using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace SyncClipboard.Core.Utilities;

/// <summary>The Wi-Fi name (SSID) the machine is on, read the way the platform tells it.</summary>
public static partial class WifiInfo
{
    /// <summary>How often a watcher reads the Wi-Fi name: changing networks does not always change an address.</summary>
    public static readonly TimeSpan PollPeriod = TimeSpan.FromSeconds(3);

    /// <summary>The Wi-Fi name of <paramref name="interfaceName"/> (on Linux), or of the machine; null when it is on none.</summary>
    public static string? GetSsid(string? interfaceName = null)
    {
        string? name = null;
        if (OperatingSystem.IsLinux())
            name = Run("iwgetid", interfaceName is null ? ["-r"] : [interfaceName, "-r"]);
        else if (OperatingSystem.IsWindows() && Run("netsh", ["wlan", "show", "interfaces"]) is { } output)
            name = SsidLine().Match(output).Groups[1].Value;
        name = name?.Trim();
        return string.IsNullOrEmpty(name) ? null : name;
    }

    private static string? Run(string program, string[] arguments)
    {
        var startInfo = new ProcessStartInfo(program, arguments) { RedirectStandardOutput = true, RedirectStandardError = true };
        try
        {
            using var process = Process.Start(startInfo)!;
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return process.ExitCode == 0 ? output : null;
        }
        catch (Win32Exception)
        {
            return null;
        }
    }

    [GeneratedRegex(@"^\s*SSID\s*:\s*(.*)$", RegexOptions.Multiline)]
    private static partial Regex SsidLine();
}
