namespace SyncClipboard.Core.Models;

/// <summary>How a filter rule's pattern is read.</summary>
public enum FilterMatchMode
{
    Wildcard,
    RegularExpression,
}
