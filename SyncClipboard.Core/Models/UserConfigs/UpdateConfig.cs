namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>The program's addresses and the update check's settings.</summary>
public record UpdateConfig
{
    public string HomePage { get; init; } = "";
    public string ReleasePage { get; init; } = "";
    /// <summary>The release feed: a JSON list of <see cref="ReleaseInfo"/>.</summary>
    public string ReleaseFeed { get; init; } = "";
    public bool CheckUpdateForBeta { get; init; }
    public bool CheckUpdateOnStartUp { get; init; }
    public bool AutoDownloadUpdate { get; init; }
}
