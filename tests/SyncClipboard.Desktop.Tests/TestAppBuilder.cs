using System.Runtime.CompilerServices;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using SyncClipboard.Desktop;

[assembly: AvaloniaTestApplication(typeof(SyncClipboard.Desktop.Tests.TestAppBuilder))]
// The tests share one main window, so no two test classes may drive it at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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

/// <summary>What the tests share: the page the main window shows, and waiting for work that runs in the background.</summary>
internal static class TestUi
{
    public static Control Page => (Control)App.Current.MainWindow.GetVisualDescendants().OfType<FAFrame>().Single().Content!;

    /// <summary>Waits up to ten seconds for the condition, then asserts it.</summary>
    public static async Task Until(Func<bool> condition)
    {
        for (var i = 0; i < 1000 && !condition(); i++)
            await Task.Delay(10);
        Assert.True(condition());
    }
}
