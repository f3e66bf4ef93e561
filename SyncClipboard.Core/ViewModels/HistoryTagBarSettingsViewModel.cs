using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities.History;

namespace SyncClipboard.Core.ViewModels;

/// <summary>
/// The tags of the history records split into pinned tags, in the order the tag bar shows them, and unpinned tags
/// in <see cref="HistoryManager.TagOrder"/>. Both collections keep their instances and change in place.
/// </summary>
public partial class HistoryTagBarSettingsViewModel : ObservableObject
{
    private readonly ConfigManager _config;
    private List<string> _savedPins;

    public HistoryTagBarSettingsViewModel(HistoryManager history, ConfigManager config)
    {
        _config = config;
        var tags = history.GetTags();
        _savedPins = [.. config.GetConfig<HistoryTagBarConfig>().PinnedTags.Where(tags.Contains)];
        PinnedTags = [.. _savedPins.Select(tag => new HistoryTagBarItem(tag, true))];
        UnpinnedTags = [.. tags.Except(_savedPins).Select(tag => new HistoryTagBarItem(tag, false))];
        foreach (var item in PinnedTags.Concat(UnpinnedTags))
            item.PropertyChanged += Item_PropertyChanged;
    }

    public ObservableCollection<HistoryTagBarItem> PinnedTags { get; }
    public ObservableCollection<HistoryTagBarItem> UnpinnedTags { get; }

    public bool IsEmpty => PinnedTags.Count == 0 && UnpinnedTags.Count == 0;

    public bool HasChanges => !PinnedTags.Select(item => item.Name).SequenceEqual(_savedPins);

    [ObservableProperty]
    public partial string? Error { get; set; }

    /// <summary>Stores the pinned tags in their order.</summary>
    public Task SaveAsync()
    {
        _config.Update<HistoryTagBarConfig>(c => c with { PinnedTags = [.. PinnedTags.Select(item => item.Name)] });
        return Task.CompletedTask;
    }

    /// <summary>Takes the current pinned tags as the saved ones.</summary>
    public void AcceptChanges() => _savedPins = [.. PinnedTags.Select(item => item.Name)];

    // A pinned tag goes to the end of the pinned tags, an unpinned one to its place among the unpinned.
    private void Item_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(HistoryTagBarItem.IsPinned) || sender is not HistoryTagBarItem item)
            return;
        if (item.IsPinned)
            Place(item, PinnedTags, UnpinnedTags, PinnedTags.Contains(item) ? PinnedTags.IndexOf(item) : PinnedTags.Count);
        else
            PlaceUnpinned(item, PinnedTags, UnpinnedTags);
    }

    /// <summary>Puts the item into <paramref name="target"/> at <paramref name="index"/>, out of <paramref name="other"/>;
    /// a collection changes only when the item isn't already at that place.</summary>
    internal static void Place(HistoryTagBarItem item, ObservableCollection<HistoryTagBarItem> target,
        ObservableCollection<HistoryTagBarItem> other, int index)
    {
        other.Remove(item);
        var current = target.IndexOf(item);
        index = Math.Clamp(index, 0, current < 0 ? target.Count : target.Count - 1);
        if (current < 0)
            target.Insert(index, item);
        else if (current != index)
            target.Move(current, index);
    }

    internal static void PlaceUnpinned(HistoryTagBarItem item, ObservableCollection<HistoryTagBarItem> pinned,
        ObservableCollection<HistoryTagBarItem> unpinned) =>
        Place(item, unpinned, pinned, unpinned.Count(other => other != item && HistoryManager.TagOrder.Compare(other.Name, item.Name) < 0));
}
