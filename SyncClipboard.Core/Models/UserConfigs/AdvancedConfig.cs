namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>Advanced settings: the limits of the history window's preview image cache.</summary>
public record AdvancedConfig
{
    public double HistoryImageCacheSizeMB { get; init; } = 256;
    public double HistoryImageCacheIdleTimeoutMinutes { get; init; } = 10;
    public double HistoryImageLoadConcurrency { get; init; } = 4;
}
