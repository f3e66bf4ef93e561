/*
 * Holds a service name fixed at construction, plus a running flag and error text that both raise
 * change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace SyncClipboard.Core.ViewModels.Sub;

/// <summary>The state of one background service.</summary>
public partial class ServiceStatus(string serviceName) : ObservableObject
{
    public string ServiceName { get; } = serviceName;
    [ObservableProperty]
    public partial bool IsRunning { get; set; }
    [ObservableProperty]
    public partial string? ErrorInfo { get; set; }
}
