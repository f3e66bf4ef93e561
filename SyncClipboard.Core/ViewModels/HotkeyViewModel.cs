/*
 * Shows every command's hotkey grouped by collection and checks a newly captured hotkey for one
 * command before it is saved. Load rebuilds the list from HotkeyManager and runs again on each
 * Changed event, so saves, resets and outside changes all show up. Capture goes through
 * EditingCmdId then EditingHotkey, and Save writes it only when the check passed.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Models.Keyboard;
using SyncClipboard.Core.Utilities;

namespace SyncClipboard.Core.ViewModels;

public partial class HotkeyViewModel : ObservableObject
{
    private readonly HotkeyManager _hotkeys;

    [ObservableProperty]
    public partial Hotkey EditingHotkey { get; set; } = Hotkey.Nothing;
    /// <summary>The captured hotkey is refused: it lacks a modifier or a normal key, or another command has it.</summary>
    [ObservableProperty]
    public partial bool IsEditingHotkeyError { get; set; }
    /// <summary>A hotkey that can be saved is captured.</summary>
    [ObservableProperty]
    public partial bool StartCapturing { get; set; }
    /// <summary>
    /// Must be set before EditingHotkey, since the check on a captured hotkey reads it.
    /// </summary>
    public string EditingCmdId { get; set; } = "";
    [ObservableProperty]
    public partial IEnumerable<CommandCollectionViewModel> ExceptCommands { get; set; } = [];

    public ICommand CmdAddNewAppException { get; }
    public ICommand CmdReset { get; }

    public HotkeyViewModel(HotkeyManager hotkeys, IServiceProvider services)
    {
        _hotkeys = hotkeys;
        CmdAddNewAppException = new AsyncRelayCommand(async () =>
        {
            // A blank answer or a closed dialog adds nothing; the window class is stored trimmed.
            var windowClass = await services.GetRequiredService<IHotkeyExceptionDialog>().ShowAsync();
            if (!string.IsNullOrWhiteSpace(windowClass))
                hotkeys.AddException(windowClass.Trim());
        });
        CmdReset = new RelayCommand<string>(id => hotkeys.Reset(id!));
        // Load runs on every change, so the rows are always rebuilt from HotkeyManager and never
        // edited in place.
        hotkeys.Changed += Load;
        Load();
    }

    partial void OnEditingHotkeyChanged(Hotkey value)
    {
        // Hotkey.Nothing means nothing is captured yet, so it is neither an error nor savable.
        IsEditingHotkeyError = value != Hotkey.Nothing && !_hotkeys.CanSet(EditingCmdId, value);
        StartCapturing = value != Hotkey.Nothing && !IsEditingHotkeyError;
    }

    [RelayCommand]
    private void Save()
    {
        // A refused or empty capture is never saved.
        if (StartCapturing)
            _hotkeys.SetHotkey(EditingCmdId, EditingHotkey);
    }

    /// <summary>
    /// Each command row carries the current hotkey and whether HotkeyManager reports an error for
    /// it.
    /// </summary>
    private void Load() => ExceptCommands = [.. _hotkeys.Collections.Select(collection => new CommandCollectionViewModel(
        collection.Name, collection.FontIcon,
        [.. collection.Commands.Select(command => new UniqueCommandViewModel(command.Id, command.Name, _hotkeys.GetHotkey(command.Id), _hotkeys.HasError(command.Id)))]))];
}

public record CommandCollectionViewModel(string Name, string FontIcon, IEnumerable<UniqueCommandViewModel> Commands);

/// <summary>A command's row: <paramref name="Name"/> is the command id, <paramref name="AppName"/> its shown name.</summary>
public record UniqueCommandViewModel(string Name, string AppName, Hotkey Hotkey, bool EditError);
