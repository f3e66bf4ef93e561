using CommunityToolkit.Mvvm.ComponentModel;

namespace SyncClipboard.Core.ViewModels;

/// <summary>A tag the tag picker offers: a known tag, or a new one named by the search.</summary>
public partial class HistoryTagSuggestion(string name, bool isAssigned, bool isNew) : ObservableObject
{
    public string Name { get; } = name;
    public bool IsAssigned { get; } = isAssigned;
    public bool IsNew { get; } = isNew;

    /// <summary>Whether the keyboard cursor is on this suggestion.</summary>
    [ObservableProperty]
    public partial bool IsCurrent { get; set; }
}
