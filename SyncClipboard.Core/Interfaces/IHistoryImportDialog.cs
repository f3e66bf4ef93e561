namespace SyncClipboard.Core.Interfaces;

/// <summary>Opens the history import: picks an archive and shows the import dialog.</summary>
public interface IHistoryImportDialog
{
    Task ShowAsync();
}
