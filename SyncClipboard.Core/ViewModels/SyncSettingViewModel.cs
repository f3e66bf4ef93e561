using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Models.UserConfigs;
using System.Runtime.CompilerServices;

namespace SyncClipboard.Core.ViewModels;

public partial class SyncSettingViewModel : ObservableObject
{
    [ObservableProperty]
    public partial IEnumerable<AccountViewModel> SyncAccounts { get; set; } = [];
    [ObservableProperty]
    public partial AccountViewModel? CurrentAccount { get; set; }
    public bool HasAccount => SyncAccounts.Any();
    public bool HasCurrentAccount => CurrentAccount is not null;

    [ObservableProperty]
    public partial string NetworkSwitchSSIDString { get; set; } = "";
    [ObservableProperty]
    public partial bool AutoSelectAccountEnabled { get; set; }

    private readonly ConfigManager _configManager;

    public SyncSettingViewModel(ConfigManager configManager)
    {
        _configManager = configManager;
    }

    private SyncConfig Sync => _configManager.GetConfig<SyncConfig>();

    private void SetSync(Func<SyncConfig, SyncConfig> change, [CallerMemberName] string name = "")
    {
        _configManager.Update(change);
        OnPropertyChanged(name);
    }

    public bool SyncEnabled { get => Sync.SyncEnabled; set => SetSync(c => c with { SyncEnabled = value }); }
    /// <summary>The clipboard is queried at the interval only while downloading is on.</summary>
    public bool AutoDownloadClipboardOnConnect => DownloadEnable;
    public double SyncQueryIntervalSec { get => Sync.QueryIntervalSec; set => SetSync(c => c with { QueryIntervalSec = value }); }
    public double DownloadRetryTimes { get => Sync.RetryTimes; set => SetSync(c => c with { RetryTimes = value }); }
    public double SyncTimeoutSec { get => Sync.TimeoutSec; set => SetSync(c => c with { TimeoutSec = value }); }
    public bool SendNotificationAfterManuallyUpload { get => Sync.NotifyOnManualUpload; set => SetSync(c => c with { NotifyOnManualUpload = value }); }
    public bool SendNotificationAfterUpdateLocalClipboard { get => Sync.NotifyOnDownloaded; set => SetSync(c => c with { NotifyOnDownloaded = value }); }
    public bool NotifyFileSyncProgress { get => Sync.NotifyFileSyncProgress; set => SetSync(c => c with { NotifyFileSyncProgress = value }); }
    public bool IgnoreExcludeForSyncSuggestion { get => Sync.IgnoreExcludeForSyncSuggestion; set => SetSync(c => c with { IgnoreExcludeForSyncSuggestion = value }); }

    public bool DownloadEnable
    {
        get => Sync.DownloadEnabled;
        set
        {
            SetSync(c => c with { DownloadEnabled = value });
            OnPropertyChanged(nameof(AutoDownloadClipboardOnConnect));
        }
    }
    public bool UploadEnable { get => Sync.UploadEnabled; set => SetSync(c => c with { UploadEnabled = value }); }
    public bool TextEnable { get => Sync.TextEnabled; set => SetSync(c => c with { TextEnabled = value }); }
    public bool ImageEnable { get => Sync.ImageEnabled; set => SetSync(c => c with { ImageEnabled = value }); }
    public bool SingleFileEnable { get => Sync.SingleFileEnabled; set => SetSync(c => c with { SingleFileEnabled = value }); }
    public bool MultiFileEnable { get => Sync.MultiFileEnabled; set => SetSync(c => c with { MultiFileEnabled = value }); }
    public bool DoNotUploadWhenCut { get => Sync.DoNotUploadWhenCut; set => SetSync(c => c with { DoNotUploadWhenCut = value }); }
    public double MaxFileSize { get => Sync.MaxFileSizeMB; set => SetSync(c => c with { MaxFileSizeMB = value }); }

    [RelayCommand]
    private void AddAccount() { }
    [RelayCommand]
    private void EditAccountConfig() { }
    [RelayCommand]
    private void RemoveAccount() { }
    [RelayCommand]
    private void NetworkSwitchInfo() { }
    [RelayCommand]
    private void ContentControl() => MainWindow.NavigateToNextLevel(PageDefinition.SyncContentControl, null);
    [RelayCommand]
    private void ClipboardOwnerFilter() => SyncFilterSettingViewModel.Open(SyncFilterSettingViewModel.ClipboardOwnerFilter);
    [RelayCommand]
    private void ClipboardAcquisitionRule() => MainWindow.NavigateToNextLevel(PageDefinition.ClipboardAcquisitionRules, null);
    [RelayCommand]
    private void SetTextSyncFilter() => SyncFilterSettingViewModel.Open(SyncFilterSettingViewModel.TextFilter);
    [RelayCommand]
    private void SetFileSyncFilter() => SyncFilterSettingViewModel.Open(SyncFilterSettingViewModel.FileFilter);

    private static IMainWindow MainWindow => AppCore.Current.Services.GetRequiredService<IMainWindow>();

    public void ActivateNetworkAccountSwitchStatus() { }
    public void DeactivateNetworkAccountSwitchStatus() { }
}
