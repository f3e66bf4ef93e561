namespace SyncClipboard.Core.ViewModels;

/// <summary>The history window's model: keyboard selection in its tag bar.</summary>
public class HistoryViewModel
{
    /// <summary>Selects and returns the tag after (or before) the selected one, the first (or last) when none is
    /// selected; null when there is none.</summary>
    public HistoryTagFilter? SelectAdjacentTag(IReadOnlyList<HistoryTagFilter> visibleTags, bool forward)
    {
        var index = visibleTags.ToList().FindIndex(tag => tag.IsSelected);
        index = index < 0 ? (forward ? 0 : visibleTags.Count - 1) : index + (forward ? 1 : -1);
        return index >= 0 && index < visibleTags.Count ? Select(visibleTags, visibleTags[index]) : null;
    }

    /// <summary>
    /// Selects and returns the tag of the row below (or above) the selected tag's row whose centre is nearest to the
    /// selected tag's centre; null when there is no such row. Rows are told apart by their top (Y).
    /// </summary>
    public HistoryTagFilter? SelectTagInAdjacentRow(
        IReadOnlyList<(HistoryTagFilter Tag, double X, double Y, double Width)> visibleTags, bool forward)
    {
        var current = visibleTags.FirstOrDefault(slot => slot.Tag.IsSelected);
        if (current.Tag is null)
            return SelectAdjacentTag([.. visibleTags.Select(slot => slot.Tag)], forward);
        var rows = visibleTags.Where(slot => forward ? slot.Y > current.Y : slot.Y < current.Y).ToList();
        if (rows.Count == 0)
            return null;
        var rowY = forward ? rows.Min(slot => slot.Y) : rows.Max(slot => slot.Y);
        var centre = current.X + current.Width / 2;
        var target = rows.Where(slot => slot.Y == rowY).MinBy(slot => Math.Abs(slot.X + slot.Width / 2 - centre));
        return Select([.. visibleTags.Select(slot => slot.Tag)], target.Tag);
    }

    private static HistoryTagFilter Select(IEnumerable<HistoryTagFilter> tags, HistoryTagFilter target)
    {
        foreach (var tag in tags)
            tag.IsSelected = tag == target;
        return target;
    }
}
