using System.Net;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.Utilities;

/// <summary>The program's one HttpClient setup for outgoing requests; it follows the proxy setting.</summary>
public class AppHttpClient
{
    public HttpClient Client { get; private set; } = null!;

    public AppHttpClient(ConfigManager configManager)
    {
        configManager.ListenConfig<ProxyConfig>(config => Client = new HttpClient(CreateHandler(config))
        {
            Timeout = Timeout.InfiniteTimeSpan,
        });
    }

    private static HttpMessageHandler CreateHandler(ProxyConfig config) => new SocketsHttpHandler
    {
        UseProxy = config.Type != ProxyType.None,
        Proxy = config.Type == ProxyType.Custom && !string.IsNullOrWhiteSpace(config.Address)
            ? CreateProxy(config.Address)
            : null,
    };

    /// <summary>A proxy at the address, or none (the system's, as for an empty address) when it is no address.</summary>
    private static WebProxy? CreateProxy(string address)
    {
        try
        {
            return new WebProxy(address);
        }
        catch (UriFormatException)
        {
            return null;
        }
    }
}
