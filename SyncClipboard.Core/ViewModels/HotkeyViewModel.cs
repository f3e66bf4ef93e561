using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Models.Keyboard;

namespace SyncClipboard.Core.ViewModels;

public partial class HotkeyViewModel : ObservableObject
{
    [ObservableProperty]
    public partial Hotkey EditingHotkey { get; set; } = Hotkey.Nothing;
    [ObservableProperty]
    public partial bool IsEditingHotkeyError { get; set; }
    [ObservableProperty]
    public partial bool StartCapturing { get; set; }
    public string EditingCmdId { get; set; } = "";
    [ObservableProperty]
    public partial IEnumerable<CommandCollectionViewModel> ExceptCommands { get; set; } = [];

    public ICommand CmdAddNewAppException { get; }
    public ICommand CmdReset { get; }

    public HotkeyViewModel()
    {
        CmdAddNewAppException = new RelayCommand(() => { });
        CmdReset = new RelayCommand<string>(_ => { });
    }

    [RelayCommand]
    private void Save() { }
}

public record CommandCollectionViewModel(string Name, string FontIcon, IEnumerable<UniqueCommandViewModel> Commands);

public record UniqueCommandViewModel(string Name, string AppName, Hotkey Hotkey, bool EditError);
