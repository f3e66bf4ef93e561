namespace SyncClipboard.Core.ViewModels;

/// <summary>Chooses the glyphs that the service status pages show.</summary>
public static class Converter
{
    public static string ServiceStatusToFontIcon(bool isRunning) => isRunning ? "\uE73E" : "\uE711";
}
