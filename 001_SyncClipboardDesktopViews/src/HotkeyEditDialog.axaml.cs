using System.Windows.Input;
using Avalonia;
using FluentAvalonia.UI.Controls;
using SyncClipboard.Core.Models.Keyboard;

namespace SyncClipboard.Desktop.Views;

public partial class HotkeyEditDialog : FAContentDialog
{
    protected override Type StyleKeyOverride => typeof(FAContentDialog);

    public static readonly StyledProperty<Hotkey> HotkeyProperty =
        AvaloniaProperty.Register<HotkeyEditDialog, Hotkey>(nameof(Hotkey), Hotkey.Nothing, defaultBindingMode: Avalonia.Data.BindingMode.TwoWay);
    public Hotkey Hotkey
    {
        get => GetValue(HotkeyProperty);
        set => SetValue(HotkeyProperty, value);
    }

    public static readonly StyledProperty<bool> IsErrorProperty =
        AvaloniaProperty.Register<HotkeyEditDialog, bool>(nameof(IsError));
    public bool IsError
    {
        get => GetValue(IsErrorProperty);
        set => SetValue(IsErrorProperty, value);
    }

    public static readonly StyledProperty<ICommand?> SaveCommandProperty =
        AvaloniaProperty.Register<HotkeyEditDialog, ICommand?>(nameof(SaveCommand));
    public ICommand? SaveCommand
    {
        get => GetValue(SaveCommandProperty);
        set => SetValue(SaveCommandProperty, value);
    }

    public HotkeyEditDialog()
    {
        InitializeComponent();
    }
}
