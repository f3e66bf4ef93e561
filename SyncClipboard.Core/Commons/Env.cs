namespace SyncClipboard.Core.Commons;

public static class Env
{
    public const string SoftName = "SyncClipboard";

    /// <summary>The program's own folder; LICENSES/ ships there.</summary>
    public static string ProgramDirectory => AppContext.BaseDirectory;

    /// <summary>The platform's per-user application data folder (on Linux it follows XDG_CONFIG_HOME).</summary>
    public static string DefaultAppDataDirectory => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), SoftName);

    public static string AppDataDirectory => Directory.CreateDirectory(DefaultAppDataDirectory).FullName;

    public static string UserConfigFile => Path.Combine(AppDataDirectory, "SyncClipboard.json");
    public static string LogFolder => Path.Combine(AppDataDirectory, "log");
    public static string TemplateFileFolder => Path.Combine(AppDataDirectory, "temp");
}
