namespace SyncClipboard.Core.Models;

/// <summary>What a filter does with content its rules match.</summary>
public enum SyncFilterMode
{
    None,
    Exclude,
    Include,
}
