/*
 * Shows the machine's network interfaces with their addresses and Wi-Fi name. Readings come from
 * ReadConnections and reach the view only through Show, which also stamps the time. Activate
 * starts a NetworkWatcher built with ReadConnections, Show and WifiInfo.PollPeriod, and Deactivate
 * disposes it. CheckNow reads once on demand, on the thread pool.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Utilities;

namespace SyncClipboard.Core.ViewModels;

public partial class CurrentNetworkStatusViewModel : ObservableObject
{
    /// <summary>
    /// Null while the page is inactive.
    /// </summary>
    private NetworkWatcher<List<NetworkConnectionStatusItem>>? _watcher;

    [ObservableProperty]
    public partial string CheckTime { get; set; } = "";
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(RawNetworkConnectionsAvailable))]
    public partial IEnumerable<NetworkConnectionStatusItem> NetworkConnections { get; set; } = [];
    public bool RawNetworkConnectionsAvailable => NetworkConnections.Any();

    /// <summary>
    /// The reading runs off the calling thread; Show runs after the await.
    /// </summary>
    [RelayCommand]
    private async Task CheckNow() => Show(await Task.Run(ReadConnections));

    /// <summary>
    /// The ??= means a second Activate keeps the running watcher instead of making another one.
    /// </summary>
    public void Activate() => _watcher ??= new(ReadConnections, Show, WifiInfo.PollPeriod);

    public void Deactivate()
    {
        _watcher?.Dispose();
        // Cleared so a later Activate builds a new watcher.
        _watcher = null;
    }

    private void Show(List<NetworkConnectionStatusItem> connections)
    {
        NetworkConnections = connections;
        CheckTime = string.Format(Strings.NetworkCheckTime, DateTime.Now);
    }

    /// <summary>
    /// Every interface is listed, including ones that are not up; their state text comes from
    /// OperationalStatus.
    /// </summary>
    private static List<NetworkConnectionStatusItem> ReadConnections() => NetworkInterface.GetAllNetworkInterfaces()
        .Select(connection =>
        {
            var addresses = connection.GetIPProperties().UnicastAddresses;
            IEnumerable<NetworkAddressStatusItem> Of(AddressFamily family) => addresses
                .Where(address => address.Address.AddressFamily == family)
                .Select(address => new NetworkAddressStatusItem($"{address.Address}/{address.PrefixLength}"))
                .ToList();
            // The SSID is asked for only on Wireless80211 interfaces; any other type, or no
            // answer, gives an empty name, which turns HasWifiName off.
            var wifiName = connection.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? WifiInfo.GetSsid(connection.Name) : null;
            return new NetworkConnectionStatusItem(connection.Name, connection.OperationalStatus.ToString(), wifiName ?? "",
                Of(AddressFamily.InterNetwork), Of(AddressFamily.InterNetworkV6));
        })
        .ToList();
}

public record NetworkConnectionStatusItem(string Name, string State, string WifiName,
    IEnumerable<NetworkAddressStatusItem> Ipv4Addresses, IEnumerable<NetworkAddressStatusItem> Ipv6Addresses)
{
    /// <summary>
    /// These flags let the view hide the Wi-Fi and address sections that would be empty.
    /// </summary>
    public bool HasWifiName => !string.IsNullOrEmpty(WifiName);
    public bool HasIpv4Addresses => Ipv4Addresses.Any();
    public bool HasIpv6Addresses => Ipv6Addresses.Any();
}

public record NetworkAddressStatusItem(string Text);
