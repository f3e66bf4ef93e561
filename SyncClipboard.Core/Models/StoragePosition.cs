namespace SyncClipboard.Core.Models;

/// <summary>Where the user config or the app data is kept: in the user's folder or beside the program.</summary>
public enum StoragePosition
{
    UserFolder,
    ProgramFolder,
}
