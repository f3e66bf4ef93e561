namespace SyncClipboard.Abstract;

/// <summary>The kind of content a clipboard history record holds.</summary>
public enum HistoryType
{
    Text,
    Image,
    File,
    Group,
}
