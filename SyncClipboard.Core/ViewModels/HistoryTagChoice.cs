using CommunityToolkit.Mvvm.ComponentModel;

namespace SyncClipboard.Core.ViewModels;

/// <summary>A tag in the tag editor of a record, checked when the record is to hold it.</summary>
public partial class HistoryTagChoice(string name, bool wasChecked) : ObservableObject
{
    public string Name { get; } = name;

    /// <summary>Whether the record holds the tag now.</summary>
    internal bool WasChecked { get; } = wasChecked;

    [ObservableProperty]
    public partial bool IsChecked { get; set; } = wasChecked;
}
