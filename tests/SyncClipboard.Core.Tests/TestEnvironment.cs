using System.Runtime.CompilerServices;

namespace SyncClipboard.Core.Tests;

internal static class TestEnvironment
{
    /// <summary>Points the app data folder at a fresh temporary folder, so no test touches the user's.</summary>
    [ModuleInitializer]
    internal static void Init()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory("syncclipboard-tests").FullName);
    }
}
