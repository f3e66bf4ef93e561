namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>The filters of the sync and assistant pages, each under its key (see SyncFilterSettingViewModel).</summary>
public record FilterConfig
{
    public Dictionary<string, SyncFilter> Filters { get; init; } = [];
}
