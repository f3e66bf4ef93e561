using System.Diagnostics;

namespace SyncClipboard.Core.Utilities;

public static class Sys
{
    /// <summary>Opens a file, folder or URL with the system's default handler.</summary>
    public static void OpenWithDefaultApp(string path)
    {
        if (OperatingSystem.IsWindows())
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true })?.Dispose();
        else
            Process.Start(OperatingSystem.IsMacOS() ? "open" : "xdg-open", [path]).Dispose();
    }
}
