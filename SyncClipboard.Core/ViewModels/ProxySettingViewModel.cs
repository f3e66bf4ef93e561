/*
 * Edits the proxy setting. The constructor copies the stored ProxyConfig into SelectedType and
 * Address, and edits stay in the view model until Confirm writes both back as one new ProxyConfig.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.ViewModels;

public partial class ProxySettingViewModel : ObservableObject
{
    private readonly ConfigManager _configManager;

    public static IEnumerable<LocaleString<ProxyType>> Types { get; } =
    [
        new(ProxyType.None, Strings.NoProxy),
        new(ProxyType.System, Strings.SystemProxy),
        new(ProxyType.Custom, Strings.CustomProxy),
    ];

    public ProxySettingViewModel(ConfigManager configManager)
    {
        _configManager = configManager;
        var config = configManager.GetConfig<ProxyConfig>();
        // Match picks the entry of Types whose key equals the stored proxy type.
        SelectedType = LocaleString<ProxyType>.Match(Types, config.Type);
        Address = config.Address;
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAddressEnabled))]
    public partial LocaleString<ProxyType> SelectedType { get; set; }
    [ObservableProperty]
    public partial string Address { get; set; }
    /// <summary>
    /// The address box is enabled only for a custom proxy. The NotifyPropertyChangedFor on
    /// SelectedType re-reads this whenever the type changes.
    /// </summary>
    public bool IsAddressEnabled => SelectedType.Key == ProxyType.Custom;

    /// <summary>Stores the proxy setting; AppHttpClient rebuilds its client from it.</summary>
    [RelayCommand]
    private void Confirm() => _configManager.SetConfig(new ProxyConfig { Type = SelectedType.Key, Address = Address.Trim() });
}
