namespace SyncClipboard.Core.Models;

/// <summary>How a status message is shown, in the order of the info bars' severities.</summary>
public enum StatusSeverity
{
    Informational,
    Success,
    Warning,
    Error,
}
