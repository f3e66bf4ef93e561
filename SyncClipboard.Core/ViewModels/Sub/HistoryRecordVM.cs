using CommunityToolkit.Mvvm.ComponentModel;
using SyncClipboard.Core.Utilities.History;

namespace SyncClipboard.Core.ViewModels.Sub;

/// <summary>A record of the history window's list.</summary>
public partial class HistoryRecordVM(HistoryRecord record) : ObservableObject
{
    [ObservableProperty]
    public partial string Text { get; set; } = record.Text;
}
