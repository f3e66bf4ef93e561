using System.Diagnostics.CodeAnalysis;
using SyncClipboard.Core.Models.Keyboard;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Core.Utilities.History;

/// <summary>
/// The keys of the tag picker that its search box must not see: Up and Down move the selected suggestion, Enter
/// toggles it. Typing and editing keys, and keys pressed with modifiers, are left to the search box.
/// </summary>
public class HistoryTagPickerKeyboard(HistoryTagPickerViewModel viewModel)
{
    private Key? _handledKey;

    /// <summary>Claims a key press; <paramref name="handling"/> is the work it started.</summary>
    public bool TryHandleKeyDown(Key key, bool hasModifiers, bool isRepeat, [NotNullWhen(true)] out Task? handling)
    {
        handling = null;
        if (hasModifiers)
            return false;
        switch (key)
        {
            case Key.Up or Key.Down:
                viewModel.MoveSelection(key == Key.Down ? 1 : -1);
                handling = Task.CompletedTask;
                break;
            case Key.Enter when viewModel.SelectedSuggestion is { } suggestion:
                // A held Enter toggles once.
                handling = isRepeat ? Task.CompletedTask : viewModel.ToggleAsync(suggestion.Name);
                break;
            default:
                return false;
        }
        _handledKey = key;
        return true;
    }

    /// <summary>Claims the release of the key whose press was claimed.</summary>
    public bool HandleKeyUp(Key key)
    {
        if (_handledKey != key)
            return false;
        _handledKey = null;
        return true;
    }
}
