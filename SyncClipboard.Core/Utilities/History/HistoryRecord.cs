using SyncClipboard.Abstract;

namespace SyncClipboard.Core.Utilities.History;

/// <summary>One clipboard history record.</summary>
public class HistoryRecord
{
    /// <summary>Identifies the record's content: the same content gives the same hash.</summary>
    public string Hash { get; set; } = "";
    public HistoryType Type { get; set; }
    public string Text { get; set; } = "";
    public string? Title { get; set; }
    public List<string> Tags { get; set; } = [];
    /// <summary>Full paths of the record's files, kept in the history folder.</summary>
    public List<string> FilePaths { get; set; } = [];
}
