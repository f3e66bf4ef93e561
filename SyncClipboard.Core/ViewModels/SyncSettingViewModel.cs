using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities;

namespace SyncClipboard.Core.ViewModels;

public partial class SyncSettingViewModel : ObservableObject
{
    private readonly ConfigManager _configManager;
    // The main window is looked up when a command runs: it opens this page while it is being built.
    private readonly IServiceProvider _services;
    private NetworkWatcher<string?>? _wifiWatcher;
    private bool _loadingAccounts;

    public SyncSettingViewModel(ConfigManager configManager, IServiceProvider services)
    {
        _configManager = configManager;
        _services = services;
        configManager.ListenConfig<AccountsConfig>(LoadAccounts);
    }

    private IMainWindow MainWindow => _services.GetRequiredService<IMainWindow>();

    private void LoadAccounts(AccountsConfig config)
    {
        _loadingAccounts = true;
        var accounts = config.Accounts.Select(AccountViewModel.From).ToList();
        if (!accounts.SequenceEqual(SyncAccounts))
            SyncAccounts = accounts;
        CurrentAccount = accounts.FirstOrDefault(account => account.AccountId == config.CurrentAccountId);
        AutoSelectAccountEnabled = config.AutoSelectAccountEnabled;
        _loadingAccounts = false;
    }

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
    public bool HasAccount => SyncAccounts.Any();
    public bool IsNotLoggedIn => !HasAccount;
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
    private void AddAccount() => MainWindow.NavigateToNextLevel(PageDefinition.AccountConfigEdit, new AccountConfig());
    [RelayCommand]
    private void EditAccountConfig()
    {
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
    private void ContentControl() { }
    [RelayCommand]
    private void ClipboardOwnerFilter() { }
    [RelayCommand]
    private void ClipboardAcquisitionRule() { }

    public void ActivateNetworkAccountSwitchStatus()
        => _wifiWatcher ??= new(() => WifiInfo.GetSsid(), ssid => NetworkSwitchSSIDString = DescribeWifi(ssid), WifiInfo.PollPeriod);

    public void DeactivateNetworkAccountSwitchStatus()
    {
        _wifiWatcher?.Dispose();
        _wifiWatcher = null;
    }

    private string DescribeWifi(string? ssid)
    {
        if (ssid is null)
            return Strings.NotOnWifi;
        var account = NetworkAccountSwitchService.FindAccount(_configManager.GetConfig<AccountsConfig>().Accounts, ssid);
        return account is null ? string.Format(Strings.WifiNoAccount, ssid) : string.Format(Strings.WifiAccount, ssid, AccountViewModel.From(account).Alias);
    }
}
