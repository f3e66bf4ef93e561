/*
 * Tests the system settings page and what it acts on: the autostart entry, the app data and config
 * locations, start-up cleanup, log detail and the proxy. A ConfigManager made without a path
 * follows Env, and the move test changes that folder for the whole process. A restart is played by
 * building a second container with a new ConfigManager and reading the settings back.
 */
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Utilities;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Core.Tests;

// The tests of this class move the app data folder of the test process (Env): the classes that write into it
// share their collection, so they run one at a time.
[Collection(nameof(Env))]
public class SystemSettingsTests
{
    // The program's container, with the given config manager (the default one follows Env).
    private static IServiceProvider Services(ConfigManager configManager)
    {
        var services = new ServiceCollection();
        AppCore.ConfigureServices(services);
        // Added after ConfigureServices, so the given manager replaces the default one.
        services.AddSingleton(configManager);
        return services.BuildServiceProvider();
    }

    [Fact]
    public void SettingsAreReadBackAfterARestartAndRunAtStartWritesAndRemovesTheAutostartEntry()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "config.json");
        var settings = Services(new ConfigManager(path)).GetRequiredService<SystemSettingViewModel>();
        settings.StartUpWithSystem = true;
        // Turning the switch on writes the entry at once, with its Exec line quoting the running
        // process path.
        Assert.Contains($"Exec=\"{Environment.ProcessPath}\"", File.ReadAllText(AutoStart.LinuxEntryFile));
        settings.HideWindowOnStartUp = true;
        settings.Theme = SystemSettingViewModel.Themes.Last();
        settings.LogRemainDays = 3;
        settings.Language = SystemSettingViewModel.Languages.Last();
        // The change shows a notice now; after the restart the same language reads back with an
        // empty notice.
        Assert.NotEmpty(settings.ChangingLangInfo);

        var restarted = Services(new ConfigManager(path)).GetRequiredService<SystemSettingViewModel>();
        Assert.True(restarted.StartUpWithSystem && restarted.HideWindowOnStartUp);
        // Last theme is Dark and last language en-US; 3d makes the tuple compare LogRemainDays as
        // a double.
        Assert.Equal((ThemeType.Dark, 3d, "en-US", ""), (restarted.Theme.Key, restarted.LogRemainDays, restarted.Language.Key, restarted.ChangingLangInfo));

        restarted.StartUpWithSystem = false;
        // Turning the switch off deletes the entry file.
        Assert.False(File.Exists(AutoStart.LinuxEntryFile));
    }

    [Fact]
    public async Task MovedAppDataAndConfigAreUsedFromThenOnAndAfterARestartAndMoveBack()
    {
        // With no path it follows Env, so its Path moves with the folder.
        var configManager = new ConfigManager();
        var settings = Services(configManager).GetRequiredService<SystemSettingViewModel>();
        // Set before the move, so the check after the restart shows the moved config kept earlier
        // values.
        settings.DiagnoseMode = true;
        var folder = Directory.CreateTempSubdirectory().FullName;

        await settings.ChangeAppDataFolderAsync(folder);
        Assert.Equal(Path.Combine(folder, "SyncClipboard.json"), configManager.Path);
        // The config was moved, not copied: nothing is left in the default folder.
        Assert.False(File.Exists(Path.Combine(Env.DefaultAppDataDirectory, "SyncClipboard.json")));
        Assert.True(settings.IsUsingCustomIndependentAppDataDirectory);
        settings.LogRemainDays = 9;
        // A fresh ConfigManager with no path finds the config in the moved folder, as a restarted
        // program would.
        var restarted = Services(new ConfigManager()).GetRequiredService<SystemSettingViewModel>();
        Assert.True(restarted.DiagnoseMode);
        Assert.Equal(9, restarted.LogRemainDays);

        // Moving back to the default leaves the custom folder empty.
        await settings.RestoreDefaultAppDataFolderCommand.ExecuteAsync(null);
        Assert.Equal(Env.DefaultAppDataDirectory, Env.AppDataDirectory);
        Assert.Empty(Directory.GetFileSystemEntries(folder));
        Assert.Equal(9, Services(new ConfigManager()).GetRequiredService<SystemSettingViewModel>().LogRemainDays);

        // The last position is the portable file; each move keeps LogRemainDays at 9.
        settings.UserConfigPosition = SystemSettingViewModel.UserConfigPositions.Last();
        Assert.Equal(Env.PortableUserConfigFile, configManager.Path);
        Assert.Equal(9, Services(new ConfigManager()).GetRequiredService<SystemSettingViewModel>().LogRemainDays);
        settings.UserConfigPosition = SystemSettingViewModel.UserConfigPositions.First();
        // Going back to the first position removes the portable file.
        Assert.False(File.Exists(Env.PortableUserConfigFile));
    }

    [Fact]
    public void StartUpDeletesOldTempFilesAndLogsAndTheLoggerWritesDetailsOnlyInDiagnoseMode()
    {
        var configManager = new ConfigManager();
        var services = Services(configManager);
        var settings = services.GetRequiredService<SystemSettingViewModel>();
        settings.TempFileRemainDays = 2;
        settings.DiagnoseMode = false;
        var oldTemp = Directory.CreateDirectory(Path.Combine(Env.TempFileFolder, "old")).FullName;
        // Three days old against a limit of 2 days, so start-up must delete it; new.txt, just
        // written, must stay.
        Directory.SetLastWriteTime(oldTemp, DateTime.Now.AddDays(-3));
        var newTemp = Path.Combine(Env.TempFileFolder, "new.txt");
        File.WriteAllText(newTemp, "");
        var log = Path.Combine(Directory.CreateDirectory(Env.LogFolder).FullName, "old.txt");
        File.WriteAllText(log, "");
        // One day past LogRemainDays, so it counts as old.
        File.SetLastWriteTime(log, DateTime.Now.AddDays(-settings.LogRemainDays - 1));

        StartUp.Run(services);
        Assert.False(Directory.Exists(oldTemp) || File.Exists(log));
        Assert.True(File.Exists(newTemp));

        // With DiagnoseMode off a config write logs nothing; with it on, the next change logs it.
        // Each change uses a new value so a write really happens.
        settings.TempFileRemainDays = 4;
        Assert.DoesNotContain("ProgramConfig written", LogText(services));
        settings.DiagnoseMode = true;
        settings.TempFileRemainDays = 5;
        Assert.Contains("ProgramConfig written", LogText(services));
        // Reset because this config sits in the shared app data folder other tests read.
        settings.DiagnoseMode = false;
    }

    /// <summary>
    /// Joins every file in the logger's folder into one text.
    /// </summary>
    private static string LogText(IServiceProvider services)
        => string.Concat(Directory.GetFiles(services.GetRequiredService<Logger>().Folder).Select(File.ReadAllText));

    [Fact]
    public async Task ConfirmedCustomProxyCarriesTheProgramsRequests()
    {
        var services = Services(new ConfigManager(Path.Combine(Directory.CreateTempSubdirectory().FullName, "config.json")));
        // Port 0 lets the system pick a free port; the listener plays the proxy and forwards
        // nothing.
        using var proxy = new TcpListener(IPAddress.Loopback, 0);
        proxy.Start();
        var dialog = services.GetRequiredService<ProxySettingViewModel>();
        dialog.SelectedType = ProxySettingViewModel.Types.Single(t => t.Key == ProxyType.Custom);
        Assert.True(dialog.IsAddressEnabled);
        dialog.Address = $"http://{proxy.LocalEndpoint}";
        dialog.ConfirmCommand.Execute(null);

        // Not awaited yet: the request cannot finish until the test answers as the proxy.
        var request = services.GetRequiredService<AppHttpClient>().Client.GetAsync("http://sync.example/ping");
        using var connection = await proxy.AcceptTcpClientAsync();
        var stream = connection.GetStream();
        // A request sent through an HTTP proxy carries the absolute URI in its first line, so this
        // proves it went via the proxy.
        Assert.Equal("GET http://sync.example/ping HTTP/1.1", await new StreamReader(stream).ReadLineAsync());
        // A 204 with no body lets the request complete.
        await stream.WriteAsync("HTTP/1.1 204 No Content\r\n\r\n"u8.ToArray());
        Assert.Equal(HttpStatusCode.NoContent, (await request).StatusCode);
        // A newly resolved dialog shows Custom, so the choice was stored.
        Assert.Equal(ProxyType.Custom, services.GetRequiredService<ProxySettingViewModel>().SelectedType.Key);
    }
}
