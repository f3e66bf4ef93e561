using System.Runtime.CompilerServices;
using Avalonia;
using Avalonia.Headless;
using SyncClipboard.Desktop;

[assembly: AvaloniaTestApplication(typeof(SyncClipboard.Desktop.Tests.TestAppBuilder))]

namespace SyncClipboard.Desktop.Tests;

public static class TestAppBuilder
{
    /// <summary>Points the app data folder at a fresh temporary folder, so no test touches the user's.</summary>
    [ModuleInitializer]
    internal static void Init()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory("syncclipboard-tests").FullName);
    }

    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>()
        .UseSkia()
        .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });
}
