/*
 * Keeps a Wi-Fi watcher alive only while automatic account selection is on, and on each reading
 * moves CurrentAccountId to the matching account. The service status shows whether switching is
 * active.
 */
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Core.Utilities;

/// <summary>
/// Automatic account switching: while it is on, watches the Wi-Fi name and, when it changes, makes current the
/// first account that lists it.
/// </summary>
public class NetworkAccountSwitchService(ConfigManager configManager, ServiceStatusViewModel serviceStatus, Logger logger)
{
    private NetworkWatcher<string?>? _watcher;
    private string? _lastSsid;

    public void Start() => configManager.ListenConfig<AccountsConfig>(config =>
    {
        if (config.AutoSelectAccountEnabled && _watcher is null)
        {
            // Cleared so the first reading after turning on is compared afresh.
            _lastSsid = null;
            _watcher = new(() => WifiInfo.GetSsid(), Switch, WifiInfo.PollPeriod);
        }
        else if (!config.AutoSelectAccountEnabled && _watcher is not null)
        {
            _watcher.Dispose();
            _watcher = null;
        }
        serviceStatus.SetStatus(Strings.AutoSwitchAccount, _watcher is not null);
    });

    private void Switch(string? ssid)
    {
        // Repeated readings of the same name do nothing, so an account chosen by hand stays until
        // the Wi-Fi changes; a null reading only records the change.
        if (ssid == _lastSsid)
            return;
        _lastSsid = ssid;
        var config = configManager.GetConfig<AccountsConfig>();
        var account = FindAccount(config.Accounts, ssid);
        if (account is null || account.AccountId == config.CurrentAccountId)
            return;
        logger.Write(nameof(NetworkAccountSwitchService), $"Wi-Fi {ssid}: switching to account {account.AccountId}");
        configManager.SetConfig(config with { CurrentAccountId = account.AccountId });
    }

    /// <summary>The first account whose Wi-Fi names hold <paramref name="ssid"/>.</summary>
    public static AccountConfig? FindAccount(IEnumerable<AccountConfig> accounts, string? ssid) => ssid is null ? null
        : accounts.FirstOrDefault(account => account[AccountConfig.WifiNames]
            .Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries).Contains(ssid));
}
