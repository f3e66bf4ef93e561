namespace SyncClipboard.Core.Commons;

public static class Env
{
    public const string SoftName = "SyncClipboard";

    /// <summary>The program's own folder; LICENSES/ ships there.</summary>
    public static string ProgramDirectory => AppContext.BaseDirectory;

    /// <summary>The platform's per-user application data folder (on Linux it follows XDG_CONFIG_HOME).</summary>
    public static string DefaultAppDataDirectory => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), SoftName);

    /// <summary>Names the app data folder the user chose; it lives in the default folder.</summary>
    public static string AppDataPointerFile => Path.Combine(DefaultAppDataDirectory, "AppDataFolder.txt");

    public static string AppDataDirectory => Directory.CreateDirectory(
        File.Exists(AppDataPointerFile) ? File.ReadAllText(AppDataPointerFile) : DefaultAppDataDirectory).FullName;

    /// <summary>The user config beside the program; when it exists it is used instead of the app data folder's.</summary>
    public static string PortableUserConfigFile => Path.Combine(ProgramDirectory, "SyncClipboard.json");
    public static string UserConfigFile => File.Exists(PortableUserConfigFile)
        ? PortableUserConfigFile : Path.Combine(AppDataDirectory, "SyncClipboard.json");
    public static string LogFolder => Path.Combine(AppDataDirectory, "log");
    public static string TempFileFolder => Path.Combine(AppDataDirectory, "temp");
}
