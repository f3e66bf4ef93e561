/*
 * Immutable record, changed through with-copies. A fresh one has syncing, both directions and
 * every content kind on, and file progress notices on with the other notices off. It also has a
 * 3-second query interval, 3 retries, a 100-second timeout, a 500 MB file limit and
 * TextImageRule.Both.
 */
using SyncClipboard.Core.Models;

namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>Clipboard syncing: its switches, numbers and content control, and the clipboard acquisition rule.</summary>
public record SyncConfig
{
    public bool SyncEnabled { get; init; } = true;
    public double QueryIntervalSec { get; init; } = 3;
    public double RetryTimes { get; init; } = 3;
    public double TimeoutSec { get; init; } = 100;
    public bool NotifyOnManualUpload { get; init; }
    public bool NotifyOnDownloaded { get; init; }
    public bool NotifyFileSyncProgress { get; init; } = true;
    public bool IgnoreExcludeForSyncSuggestion { get; init; }

    public bool DownloadEnabled { get; init; } = true;
    public bool UploadEnabled { get; init; } = true;
    public bool TextEnabled { get; init; } = true;
    public bool ImageEnabled { get; init; } = true;
    public bool SingleFileEnabled { get; init; } = true;
    public bool MultiFileEnabled { get; init; } = true;
    public bool DoNotUploadWhenCut { get; init; }
    public double MaxFileSizeMB { get; init; } = 500;

    public TextImageRule TextImageRule { get; init; } = TextImageRule.Both;
}
