namespace SyncClipboard.Core.Models.UserConfigs;

public record SyncConfig
{
    public bool SyncEnabled { get; init; } = true;
}
