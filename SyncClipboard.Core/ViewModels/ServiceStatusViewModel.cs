using System.Collections.ObjectModel;
using SyncClipboard.Core.ViewModels.Sub;

namespace SyncClipboard.Core.ViewModels;

/// <summary>The background services the program starts, each reporting its own state.</summary>
public class ServiceStatusViewModel
{
    // The UI thread and its context, where the list changes: services may report from any thread.
    private readonly SynchronizationContext? _uiContext = SynchronizationContext.Current;
    private readonly int _uiThreadId = Environment.CurrentManagedThreadId;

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
        if (_uiContext is not null && Environment.CurrentManagedThreadId != _uiThreadId)
        {
            _uiContext.Post(_ => SetStatus(serviceName, isRunning, errorInfo), null);
            return;
        }
        var status = GetStatus(serviceName);
        status.IsRunning = isRunning;
        status.ErrorInfo = errorInfo;
    }
}
