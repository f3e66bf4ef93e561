using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace SyncClipboard.Core.ViewModels;

public partial class CurrentNetworkStatusViewModel : ObservableObject
{
    [ObservableProperty]
    public partial string CheckTime { get; set; } = "";
    [ObservableProperty]
    public partial IEnumerable<NetworkConnectionStatusItem> NetworkConnections { get; set; } = [];
    public bool RawNetworkConnectionsAvailable => NetworkConnections.Any();

    [RelayCommand]
    private void CheckNow() { }

    public void Activate() { }
    public void Deactivate() { }
}

public record NetworkConnectionStatusItem(string Name, string State, string WifiName,
    IEnumerable<NetworkAddressStatusItem> Ipv4Addresses, IEnumerable<NetworkAddressStatusItem> Ipv6Addresses)
{
    public bool HasWifiName => !string.IsNullOrEmpty(WifiName);
    public bool HasIpv4Addresses => Ipv4Addresses.Any();
    public bool HasIpv6Addresses => Ipv6Addresses.Any();
}

public record NetworkAddressStatusItem(string Text);
