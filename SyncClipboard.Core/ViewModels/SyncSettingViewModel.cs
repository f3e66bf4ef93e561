using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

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

    [ObservableProperty]
    public partial bool SyncEnabled { get; set; }
    public bool AutoDownloadClipboardOnConnect => true;
    [ObservableProperty]
    public partial decimal SyncQueryIntervalSec { get; set; }
    [ObservableProperty]
    public partial decimal DownloadRetryTimes { get; set; }
    [ObservableProperty]
    public partial decimal SyncTimeoutSec { get; set; }
    [ObservableProperty]
    public partial bool SendNotificationAfterManuallyUpload { get; set; }
    [ObservableProperty]
    public partial bool SendNotificationAfterUpdateLocalClipboard { get; set; }
    [ObservableProperty]
    public partial bool IgnoreExcludeForSyncSuggestion { get; set; }

    [RelayCommand]
    private void AddAccount() { }
    [RelayCommand]
    private void EditAccountConfig() { }
    [RelayCommand]
    private void RemoveAccount() { }
    [RelayCommand]
    private void NetworkSwitchInfo() { }
    [RelayCommand]
    private void ContentControl() { }
    [RelayCommand]
    private void ClipboardOwnerFilter() { }
    [RelayCommand]
    private void ClipboardAcquisitionRule() { }

    public void ActivateNetworkAccountSwitchStatus() { }
    public void DeactivateNetworkAccountSwitchStatus() { }
}
