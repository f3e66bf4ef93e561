/*
 * Proxy modes: none, the system's proxy, or a custom address.
 */
namespace SyncClipboard.Core.Models;

public enum ProxyType
{
    None,
    System,
    Custom,
}
