/*
 * Run by AppCore.Build: applies the saved UI language, clears old temp files and logs, and ties
 * the logger's diagnose mode and config-change logging to the config manager.
 */
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.Utilities;

/// <summary>Applies the system settings when the program starts.</summary>
internal static class StartUp
{
    public static void Run(IServiceProvider services)
    {
        var configManager = services.GetRequiredService<ConfigManager>();
        var logger = services.GetRequiredService<Logger>();
        var config = configManager.GetConfig<ProgramConfig>();
        // Any other language replaces the UI culture now and for threads started later; otherwise
        // the system's culture stays.
        if (config.Language != "")
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture = new CultureInfo(config.Language);
        DeleteOlderThan(Env.TempFileFolder, config.TempFileRemainDays);
        DeleteOlderThan(Env.LogFolder, config.LogRemainDays);
        configManager.ListenConfig<ProgramConfig>(c => logger.DiagnoseMode = c.DiagnoseMode);
        configManager.ConfigChanged += type => logger.WriteDetail("Config", $"{type.Name} written to {configManager.Path}");
    }

    private static void DeleteOlderThan(string folder, double days)
    {
        if (!Directory.Exists(folder))
            return;
        // With days = 7, anything last written more than 7 days before now is deleted, folders
        // with their contents.
        var limit = DateTime.Now.AddDays(-days);
        foreach (var entry in new DirectoryInfo(folder).GetFileSystemInfos().Where(e => e.LastWriteTime < limit))
        {
            if (entry is DirectoryInfo directory)
                directory.Delete(true);
            else
                entry.Delete();
        }
    }
}
