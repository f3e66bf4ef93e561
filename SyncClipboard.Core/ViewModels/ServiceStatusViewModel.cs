using System.Collections.ObjectModel;
using SyncClipboard.Core.ViewModels.Sub;

namespace SyncClipboard.Core.ViewModels;

/// <summary>The background services the program starts, each reporting its own state.</summary>
public class ServiceStatusViewModel
{
    public ObservableCollection<ServiceStatus> Items { get; } = [];

    /// <summary>The status item of a service, added to the list the first time the service reports.</summary>
    public ServiceStatus GetStatus(string serviceName)
    {
        var status = Items.FirstOrDefault(item => item.ServiceName == serviceName);
        if (status is null)
        {
            status = new ServiceStatus(serviceName);
            Items.Add(status);
        }
        return status;
    }

    public void SetStatus(string serviceName, bool isRunning, string? errorInfo = null)
    {
        var status = GetStatus(serviceName);
        status.IsRunning = isRunning;
        status.ErrorInfo = errorInfo;
    }
}
