namespace SyncClipboard.Core.Models.UserConfigs;

public record SyncConfig
{
    public double TimeoutSec { get; init; } = 100;
}
