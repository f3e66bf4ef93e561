namespace SyncClipboard.Core.Interfaces;

public interface IHotkeyExceptionDialog
{
    /// <summary>Asks for the window class name of a program; null when cancelled.</summary>
    Task<string?> ShowAsync();
}
