using SyncClipboard.Core.Models.Keyboard;

namespace SyncClipboard.Core.Interfaces;

/// <summary>The desktop system's global hotkeys, which fire whichever window has the focus.</summary>
public interface IHotkeyRegistry
{
    /// <summary>Connects to the desktop system; throws <see cref="InvalidOperationException"/> when it can't.</summary>
    void Start();
    /// <summary>Registers a hotkey whose handler runs on the UI thread; false when the system refuses it.</summary>
    bool Register(Hotkey hotkey, Action handler);
    void Unregister(Hotkey hotkey);
    /// <summary>The window class name of the active window; null when unknown.</summary>
    string? ActiveWindowClass();
}
