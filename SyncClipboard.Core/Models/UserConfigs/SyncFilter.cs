using SyncClipboard.Core.Models;

namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>One filter: whether matching content is skipped or is the only content taken, and its rules.</summary>
public record SyncFilter
{
    public SyncFilterMode Mode { get; init; } = SyncFilterMode.None;
    public List<FilterRule> Rules { get; init; } = [];
}
