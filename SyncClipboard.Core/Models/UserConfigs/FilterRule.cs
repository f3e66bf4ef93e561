using SyncClipboard.Core.Models;

namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>A rule of a filter: the pattern, how it matches, and whether matches stay out of the local history.</summary>
public record FilterRule
{
    public string Pattern { get; init; } = "";
    public FilterMatchMode MatchMode { get; init; } = FilterMatchMode.Wildcard;
    public bool ExcludeFromHistory { get; init; }
}
