/*
 * Backs the About page: version, bundled packages, update options and the update check.
 * CheckForUpdate marks the check in the service status and asks UpdateChecker for a newer release.
 * It then shows the app is up to date, downloads at once when auto-download is on, or offers a
 * download button. Download reports progress into UpdateStatus and opens the folder of the
 * downloaded file. Failures from either step are shown in UpdateStatus, not thrown.
 */
using System.Reflection;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities;
using SyncClipboard.Core.ViewModels.Sub;

namespace SyncClipboard.Core.ViewModels;

public partial class AboutViewModel(ConfigManager config, UpdateChecker updateChecker, ServiceStatusViewModel serviceStatus)
    : ConfigViewModel<UpdateConfig>(config)
{
    public string Version { get; } = (Assembly.GetEntryAssembly() ?? typeof(AboutViewModel).Assembly).GetName().Version!.ToString(3);

    public UpdateStatusViewModel UpdateStatus { get; } = new();

    /// <summary>The packages the program ships; their licence texts are in LICENSES/ beside the program.</summary>
    public IEnumerable<OpenSourceSoftware> Dependencies { get; } =
    [
        new("Avalonia", "https://github.com/AvaloniaUI/Avalonia", "Avalonia.txt"),
        new("Avalonia.Angle.Windows.Natives", "https://github.com/AvaloniaUI/angle", "Avalonia.Angle.Windows.Natives.txt"),
        new("CommunityToolkit.Mvvm", "https://github.com/CommunityToolkit/dotnet", "CommunityToolkit.Mvvm.txt"),
        new("FluentAvaloniaUI", "https://github.com/amwx/FluentAvalonia", "FluentAvaloniaUI.txt"),
        new("HarfBuzzSharp", "https://go.microsoft.com/fwlink/?linkid=868515", "HarfBuzzSharp.txt"),
        new("MicroCom.Runtime", "https://github.com/kekekeks/MicroCom", "MicroCom.Runtime.txt"),
        new("Microsoft.Extensions.DependencyInjection", "https://dot.net/", "Microsoft.Extensions.DependencyInjection.txt"),
        new("SkiaSharp", "https://go.microsoft.com/fwlink/?linkid=868515", "SkiaSharp.txt"),
        new("Tmds.DBus.Protocol", "https://github.com/tmds/Tmds.DBus", "Tmds.DBus.Protocol.txt"),
    ];

    /// <summary>
    /// Each setter hands Set a with-copy of UpdateConfig that changes one switch.
    /// </summary>
    public bool CheckUpdateForBeta { get => Config.CheckUpdateForBeta; set => Set(c => c with { CheckUpdateForBeta = value }); }
    public bool CheckUpdateOnStartUp { get => Config.CheckUpdateOnStartUp; set => Set(c => c with { CheckUpdateOnStartUp = value }); }
    public bool AutoDownloadUpdate { get => Config.AutoDownloadUpdate; set => Set(c => c with { AutoDownloadUpdate = value }); }

    [RelayCommand]
    private void OpenHomePage() => Sys.OpenWithDefaultApp(Config.HomePage);

    [RelayCommand]
    private void OpenReleasePage() => Sys.OpenWithDefaultApp(Config.ReleasePage);

    /// <summary>Runs the update check when <see cref="CheckUpdateOnStartUp"/> is on; called once at start.</summary>
    public void CheckUpdateAtStartUp()
    {
        if (CheckUpdateOnStartUp)
            CheckForUpdateCommand.Execute(null);
    }

    [RelayCommand]
    private async Task CheckForUpdate()
    {
        UpdateStatus.Show(StatusSeverity.Informational, Strings.UpdateChecking, progress: true);
        // Marked as running before the await and cleared on both outcomes, with the error message
        // on failure.
        serviceStatus.SetStatus(Strings.CheckUpdate, true);
        ReleaseInfo? release;
        try
        {
            release = await updateChecker.FindNewerReleaseAsync(Version, CheckUpdateForBeta);
            serviceStatus.SetStatus(Strings.CheckUpdate, false);
        }
        catch (Exception ex)
        {
            serviceStatus.SetStatus(Strings.CheckUpdate, false, ex.Message);
            UpdateStatus.Show(StatusSeverity.Error, Strings.Error, ex.Message);
            return;
        }

        // Null means no release newer than Version was found, counting beta releases when
        // CheckUpdateForBeta is on.
        if (release is null)
            UpdateStatus.Show(StatusSeverity.Success, Strings.UpdateUpToDate, Version);
        else if (AutoDownloadUpdate)
            await Download(release);
        else
            UpdateStatus.Show(StatusSeverity.Informational, string.Format(Strings.UpdateAvailable, release.Version),
                release.PageUrl, actionButtonText: Strings.UpdateDownload, action: () => Download(release));
    }

    // Downloads the release into the app data folder and opens that folder.
    private async Task Download(ReleaseInfo release)
    {
        // Shown before the download starts; ProgressValue is then updated from the progress
        // reports.
        UpdateStatus.Show(StatusSeverity.Informational, string.Format(Strings.UpdateDownloading, release.Version),
            release.DownloadUrl, progress: false);
        try
        {
            // Progress<double> runs its callback on the synchronization context it was created on,
            // so updates reach UpdateStatus through that context.
            var path = await updateChecker.DownloadAsync(release, new Progress<double>(value => UpdateStatus.ProgressValue = value));
            UpdateStatus.Show(StatusSeverity.Success, string.Format(Strings.UpdateDownloaded, release.Version), path);
            // Opens the folder holding the file, not the file itself.
            Sys.OpenWithDefaultApp(Path.GetDirectoryName(path)!);
        }
        catch (Exception ex)
        {
            // Failures end here and are shown, never rethrown to the caller or the button action.
            UpdateStatus.Show(StatusSeverity.Error, Strings.Error, ex.Message);
        }
    }
}
