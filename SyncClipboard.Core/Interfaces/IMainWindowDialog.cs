namespace SyncClipboard.Core.Interfaces;

public interface IMainWindowDialog
{
    /// <summary>Lets the user pick a folder; null when the picker is cancelled.</summary>
    Task<string?> PickFolderAsync(string title);
}
