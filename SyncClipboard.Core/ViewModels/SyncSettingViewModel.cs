/*
 * Backs the sync settings page. SyncConfig values are read from Config and written through the
 * base class's Set. Accounts come from AccountsConfig: LoadAccounts refreshes them whenever that
 * config changes, and picking the current account or toggling auto-selection writes back through
 * Update. The _loadingAccounts flag keeps these two directions from echoing into each other.
 * Commands open sub pages through the main window, and the Wi-Fi watcher runs only between the
 * Activate and Deactivate calls.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities;

namespace SyncClipboard.Core.ViewModels;

public partial class SyncSettingViewModel : ConfigViewModel<SyncConfig>
{
    private readonly ConfigManager _configManager;
    // The main window is looked up when a command runs: it opens this page while it is being built.
    private readonly IServiceProvider _services;
    /// <summary>
    /// Null unless the network status is being shown. ActivateNetworkAccountSwitchStatus creates it
    /// and DeactivateNetworkAccountSwitchStatus disposes it.
    /// </summary>
    private NetworkWatcher<string?>? _wifiWatcher;
    /// <summary>
    /// True while LoadAccounts copies config into properties. This stops the partial change
    /// handlers from writing the same values straight back to AccountsConfig.
    /// </summary>
    private bool _loadingAccounts;

    public SyncSettingViewModel(ConfigManager configManager, IServiceProvider services) : base(configManager)
    {
        _configManager = configManager;
        _services = services;
        configManager.ListenConfig<AccountsConfig>(LoadAccounts);
        // The syncing hotkey switches the setting while the page may be shown.
        configManager.ListenConfig<SyncConfig>(_ => OnPropertyChanged(nameof(SyncEnabled)));
    }

    private IMainWindow MainWindow => _services.GetRequiredService<IMainWindow>();

    private void LoadAccounts(AccountsConfig config)
    {
        _loadingAccounts = true;
        var accounts = config.Accounts.Select(AccountViewModel.From).ToList();
        // The list is replaced only when SequenceEqual finds a difference, so an unchanged config
        // raises no change notification for SyncAccounts.
        if (!accounts.SequenceEqual(SyncAccounts))
            SyncAccounts = accounts;
        // When no account has CurrentAccountId, or the id is null, CurrentAccount becomes null.
        CurrentAccount = accounts.FirstOrDefault(account => account.AccountId == config.CurrentAccountId);
        AutoSelectAccountEnabled = config.AutoSelectAccountEnabled;
        _loadingAccounts = false;
    }

    /// <summary>
    /// Runs on user selection. A cleared selection stores a null CurrentAccountId.
    /// </summary>
    partial void OnCurrentAccountChanged(AccountViewModel? value)
    {
        if (!_loadingAccounts)
            _configManager.Update<AccountsConfig>(config => config with { CurrentAccountId = value?.AccountId });
    }

    partial void OnAutoSelectAccountEnabledChanged(bool value)
    {
        if (!_loadingAccounts)
            _configManager.Update<AccountsConfig>(config => config with { AutoSelectAccountEnabled = value });
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasAccount), nameof(IsNotLoggedIn))]
    public partial IEnumerable<AccountViewModel> SyncAccounts { get; set; } = [];
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasCurrentAccount))]
    public partial AccountViewModel? CurrentAccount { get; set; }
    /// <summary>
    /// HasAccount and IsNotLoggedIn are recomputed from SyncAccounts, and the attribute on
    /// SyncAccounts raises their notifications.
    /// </summary>
    public bool HasAccount => SyncAccounts.Any();
    public bool IsNotLoggedIn => !HasAccount;
    public bool HasCurrentAccount => CurrentAccount is not null;

    [ObservableProperty]
    public partial string NetworkSwitchSSIDString { get; set; } = "";
    [ObservableProperty]
    public partial bool AutoSelectAccountEnabled { get; set; }

    public bool SyncEnabled { get => Config.SyncEnabled; set => Set(c => c with { SyncEnabled = value }); }
    /// <summary>The clipboard is queried at the interval only while downloading is on.</summary>
    public bool AutoDownloadClipboardOnConnect => DownloadEnable;
    public double SyncQueryIntervalSec { get => Config.QueryIntervalSec; set => Set(value, c => c with { QueryIntervalSec = value }); }
    public double DownloadRetryTimes { get => Config.RetryTimes; set => Set(value, c => c with { RetryTimes = value }); }
    public double SyncTimeoutSec { get => Config.TimeoutSec; set => Set(value, c => c with { TimeoutSec = value }); }
    public bool SendNotificationAfterManuallyUpload { get => Config.NotifyOnManualUpload; set => Set(c => c with { NotifyOnManualUpload = value }); }
    public bool SendNotificationAfterUpdateLocalClipboard { get => Config.NotifyOnDownloaded; set => Set(c => c with { NotifyOnDownloaded = value }); }
    public bool NotifyFileSyncProgress { get => Config.NotifyFileSyncProgress; set => Set(c => c with { NotifyFileSyncProgress = value }); }
    public bool IgnoreExcludeForSyncSuggestion { get => Config.IgnoreExcludeForSyncSuggestion; set => Set(c => c with { IgnoreExcludeForSyncSuggestion = value }); }

    public bool DownloadEnable
    {
        get => Config.DownloadEnabled;
        set
        {
            Set(c => c with { DownloadEnabled = value });
            // AutoDownloadClipboardOnConnect only mirrors DownloadEnable, so its change has to be
            // raised here by hand.
            OnPropertyChanged(nameof(AutoDownloadClipboardOnConnect));
        }
    }
    public bool UploadEnable { get => Config.UploadEnabled; set => Set(c => c with { UploadEnabled = value }); }
    public bool TextEnable { get => Config.TextEnabled; set => Set(c => c with { TextEnabled = value }); }
    public bool ImageEnable { get => Config.ImageEnabled; set => Set(c => c with { ImageEnabled = value }); }
    public bool SingleFileEnable { get => Config.SingleFileEnabled; set => Set(c => c with { SingleFileEnabled = value }); }
    public bool MultiFileEnable { get => Config.MultiFileEnabled; set => Set(c => c with { MultiFileEnabled = value }); }
    public bool DoNotUploadWhenCut { get => Config.DoNotUploadWhenCut; set => Set(c => c with { DoNotUploadWhenCut = value }); }
    public double MaxFileSize { get => Config.MaxFileSizeMB; set => Set(value, c => c with { MaxFileSizeMB = value }); }

    [RelayCommand]
    private void AddAccount() => MainWindow.NavigateToNextLevel(PageDefinition.AccountConfigEdit, new AccountConfig());
    [RelayCommand]
    private void EditAccountConfig()
    {
        // The stored AccountConfig is edited, not the view model copy. Nothing opens when there is
        // no current account or its id is no longer stored.
        var account = _configManager.GetConfig<AccountsConfig>().Accounts.FirstOrDefault(a => a.AccountId == CurrentAccount?.AccountId);
        if (account is not null)
            MainWindow.NavigateToNextLevel(PageDefinition.AccountConfigEdit, account);
    }
    [RelayCommand]
    private void RemoveAccount() => _configManager.Update<AccountsConfig>(config => config with
    {
        Accounts = config.Accounts.Where(a => a.AccountId != CurrentAccount?.AccountId).ToList(),
        CurrentAccountId = null,
    });
    [RelayCommand]
    private void NetworkSwitchInfo() => MainWindow.NavigateToNextLevel(PageDefinition.CurrentNetworkStatus, null);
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

    public void ActivateNetworkAccountSwitchStatus()
        => _wifiWatcher ??= new(() => WifiInfo.GetSsid(), ssid => NetworkSwitchSSIDString = DescribeWifi(ssid), WifiInfo.PollPeriod);

    public void DeactivateNetworkAccountSwitchStatus()
    {
        _wifiWatcher?.Dispose();
        _wifiWatcher = null;
    }

    private string DescribeWifi(string? ssid)
    {
        // A null SSID means the device is not on Wi-Fi.
        if (ssid is null)
            return Strings.NotOnWifi;
        // The stored accounts are read at each poll, so account edits show on the next report. The
        // text names the matching account's alias, or says that no account fits the SSID.
        var account = NetworkAccountSwitchService.FindAccount(_configManager.GetConfig<AccountsConfig>().Accounts, ssid);
        return account is null ? string.Format(Strings.WifiNoAccount, ssid) : string.Format(Strings.WifiAccount, ssid, AccountViewModel.From(account).Alias);
    }
}
