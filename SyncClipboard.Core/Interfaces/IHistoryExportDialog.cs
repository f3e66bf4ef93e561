namespace SyncClipboard.Core.Interfaces;

/// <summary>Opens the history export dialog.</summary>
public interface IHistoryExportDialog
{
    Task ShowAsync();
}
