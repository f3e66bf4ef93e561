using SyncClipboard.Core.Models.Keyboard;

namespace SyncClipboard.Core.Models.UserConfigs;

public record HotkeyConfig
{
    /// <summary>The user's hotkeys by command id; a command not listed has its default hotkey.</summary>
    public Dictionary<string, Hotkey> Hotkeys { get; init; } = [];
    /// <summary>Window class names of the programs whose active window turns the hotkeys off.</summary>
    public string[] ExceptionApps { get; init; } = [];
}
