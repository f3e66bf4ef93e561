namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>The history window's tag bar: the pinned tags, in their order.</summary>
public record HistoryTagBarConfig
{
    public List<string> PinnedTags { get; init; } = [];
}
