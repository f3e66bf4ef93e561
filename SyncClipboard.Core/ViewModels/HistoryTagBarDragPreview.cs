using System.Collections.ObjectModel;

namespace SyncClipboard.Core.ViewModels;

/// <summary>
/// Where a dragged tag of the tag bar settings would land. Previews rearrange copies of the model's collections;
/// only <see cref="Commit"/> changes the model.
/// </summary>
public class HistoryTagBarDragPreview
{
    private readonly HistoryTagBarSettingsViewModel _model;
    private readonly HistoryTagBarItem _dragged;
    private readonly int _pinnedIndex;
    private bool _hasTarget;

    public HistoryTagBarDragPreview(HistoryTagBarSettingsViewModel model, HistoryTagBarItem dragged)
    {
        _model = model;
        _dragged = dragged;
        PinnedTags = [.. model.PinnedTags];
        UnpinnedTags = [.. model.UnpinnedTags];
        _pinnedIndex = PinnedTags.IndexOf(dragged);
    }

    public ObservableCollection<HistoryTagBarItem> PinnedTags { get; }
    public ObservableCollection<HistoryTagBarItem> UnpinnedTags { get; }

    /// <summary>Previews the tag pinned at <paramref name="index"/>, counted without the dragged tag.</summary>
    public void PreviewPinned(int index)
    {
        HistoryTagBarSettingsViewModel.Place(_dragged, PinnedTags, UnpinnedTags, index);
        _hasTarget = true;
    }

    /// <summary>Previews the tag unpinned, at its place among the unpinned tags.</summary>
    public void PreviewUnpinned()
    {
        HistoryTagBarSettingsViewModel.PlaceUnpinned(_dragged, PinnedTags, UnpinnedTags);
        _hasTarget = true;
    }

    /// <summary>Shows the tags as they were; a commit then changes nothing.</summary>
    public void ClearTarget()
    {
        if (_pinnedIndex >= 0)
            HistoryTagBarSettingsViewModel.Place(_dragged, PinnedTags, UnpinnedTags, _pinnedIndex);
        else
            HistoryTagBarSettingsViewModel.PlaceUnpinned(_dragged, PinnedTags, UnpinnedTags);
        _hasTarget = false;
    }

    /// <summary>Moves the tag in the model to where the preview shows it.</summary>
    public void Commit()
    {
        if (!_hasTarget)
            return;
        var index = PinnedTags.IndexOf(_dragged);
        if (index >= 0)
            HistoryTagBarSettingsViewModel.Place(_dragged, _model.PinnedTags, _model.UnpinnedTags, index);
        else
            HistoryTagBarSettingsViewModel.PlaceUnpinned(_dragged, _model.PinnedTags, _model.UnpinnedTags);
        _dragged.IsPinned = index >= 0;
    }
}
