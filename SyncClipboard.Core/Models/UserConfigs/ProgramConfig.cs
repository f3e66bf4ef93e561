using SyncClipboard.Core.Models;

namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>The system settings: start-up, language, theme, clean-up and diagnose mode.</summary>
public record ProgramConfig
{
    public bool StartUpWithSystem { get; init; }
    public bool StartUpAsAdministrator { get; init; }
    public bool HideWindowOnStartUp { get; init; }
    /// <summary>The culture name of the program's language; empty for the system's.</summary>
    public string Language { get; init; } = "";
    public ThemeType Theme { get; init; } = ThemeType.System;
    public double TempFileRemainDays { get; init; } = 7;
    public double LogRemainDays { get; init; } = 30;
    public bool DiagnoseMode { get; init; }
}
