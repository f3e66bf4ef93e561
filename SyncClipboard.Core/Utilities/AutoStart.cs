/*
 * Set writes or removes this user's entry for the running executable; enabling on any system but
 * Linux or Windows does nothing.
 */
using Microsoft.Win32;
using SyncClipboard.Core.Commons;

namespace SyncClipboard.Core.Utilities;

/// <summary>Starts the program with the user's session: an XDG autostart entry on Linux, a Run value on Windows.</summary>
public static class AutoStart
{
    public static bool IsSupported => OperatingSystem.IsLinux() || OperatingSystem.IsWindows();

    /// <summary>~/.config/autostart/SyncClipboard.desktop, following XDG_CONFIG_HOME.</summary>
    public static string LinuxEntryFile => Path.Combine(Environment.GetFolderPath(
        Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "autostart", $"{Env.SoftName}.desktop");

    public static void Set(bool enabled)
    {
        if (OperatingSystem.IsWindows())
        {
            // CreateSubKey opens the key, making it if missing; the path is quoted so one with
            // spaces runs as a single command.
            using var key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
            if (enabled)
                key.SetValue(Env.SoftName, $"\"{Environment.ProcessPath}\"");
            else
                key.DeleteValue(Env.SoftName, false);
        }
        else if (!enabled)
        {
            // Reached when disabling on any system but Windows.
            File.Delete(LinuxEntryFile);
        }
        else if (OperatingSystem.IsLinux())
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LinuxEntryFile)!);
            // The raw string drops its shared indentation and ends with a newline after the last
            // key.
            File.WriteAllText(LinuxEntryFile, $"""
                [Desktop Entry]
                Type=Application
                Name={Env.SoftName}
                Exec="{Environment.ProcessPath}"
                X-GNOME-Autostart-enabled=true

                """);
        }
    }
}
