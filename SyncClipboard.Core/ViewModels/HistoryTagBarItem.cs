using CommunityToolkit.Mvvm.ComponentModel;

namespace SyncClipboard.Core.ViewModels;

/// <summary>A tag in the tag bar settings; pinned tags show in the history window's tag bar.</summary>
public partial class HistoryTagBarItem(string name, bool isPinned) : ObservableObject
{
    public string Name { get; } = name;

    [ObservableProperty]
    public partial bool IsPinned { get; set; } = isPinned;
}
