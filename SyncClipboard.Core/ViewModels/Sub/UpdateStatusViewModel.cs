using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Models;

namespace SyncClipboard.Core.ViewModels.Sub;

/// <summary>The state of the update check as its info bar shows it, with an optional action button and progress bar.</summary>
public partial class UpdateStatusViewModel : ObservableObject
{
    private Func<Task>? _action;

    [ObservableProperty]
    public partial string Message { get; set; } = "";
    [ObservableProperty]
    public partial string ExtraMessage { get; set; } = "";
    [ObservableProperty]
    public partial StatusSeverity Severity { get; set; }
    [ObservableProperty]
    public partial bool ShowPannel { get; set; }
    [ObservableProperty]
    public partial string ActionButtonText { get; set; } = "";
    [ObservableProperty]
    public partial bool EnableActionButton { get; set; }
    [ObservableProperty]
    public partial bool IsIndeterminate { get; set; }
    [ObservableProperty]
    public partial bool EnableProgressbar { get; set; }
    [ObservableProperty]
    public partial double ProgressValue { get; set; }

    [RelayCommand]
    private Task RunAction() => _action?.Invoke() ?? Task.CompletedTask;

    /// <summary>
    /// Shows a state. <paramref name="progress"/>: null hides the progress bar, true shows it indeterminate, false
    /// shows it from 0. The action button shows when <paramref name="action"/> is given.
    /// </summary>
    public void Show(StatusSeverity severity, string message, string extraMessage = "", bool? progress = null,
        string actionButtonText = "", Func<Task>? action = null)
    {
        Severity = severity;
        Message = message;
        ExtraMessage = extraMessage;
        EnableProgressbar = progress is not null;
        IsIndeterminate = progress is true;
        ProgressValue = 0;
        ActionButtonText = actionButtonText;
        _action = action;
        EnableActionButton = action is not null;
        ShowPannel = true;
    }
}
