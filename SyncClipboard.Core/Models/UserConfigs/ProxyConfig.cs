/*
 * Proxy settings, defaulting to the system proxy with no custom address.
 */
using SyncClipboard.Core.Models;

namespace SyncClipboard.Core.Models.UserConfigs;

public record ProxyConfig
{
    public ProxyType Type { get; init; } = ProxyType.System;
    public string Address { get; init; } = "";
}
