using CommunityToolkit.Mvvm.ComponentModel;

namespace SyncClipboard.Core.ViewModels;

/// <summary>A tag of the history window's tag bar; the selected one filters the history.</summary>
public partial class HistoryTagFilter(string name) : ObservableObject
{
    public string Name { get; } = name;

    [ObservableProperty]
    public partial bool IsSelected { get; set; }
}
