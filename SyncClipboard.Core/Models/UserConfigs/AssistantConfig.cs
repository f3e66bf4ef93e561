/*
 * Immutable settings record; changes are made as with-copies, and every switch starts off.
 */
namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>The clipboard assistant's image switches.</summary>
public record AssistantConfig
{
    public bool EasyCopyImageSwitchOn { get; init; }
    public bool DownloadWebImage { get; init; }
    public bool ConvertSwitchOn { get; init; }
}
