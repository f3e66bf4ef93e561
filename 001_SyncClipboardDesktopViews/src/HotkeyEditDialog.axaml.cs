using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Models.Keyboard;
using SyncClipboard.Core.Utilities;
using Key = SyncClipboard.Core.Models.Keyboard.Key;

namespace SyncClipboard.Desktop.Views;

/// <summary>Captures the keys pressed together into <see cref="Hotkey"/>.</summary>
public partial class HotkeyEditDialog : FAContentDialog
{
    // Avalonia's keys by the program's key names; a right-hand modifier counts as the left-hand one.
    private static readonly Dictionary<Avalonia.Input.Key, Key> KeyMap = CreateKeyMap();

    private readonly HashSet<Key> _pressed = [];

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
        // Registered hotkeys never reach a window, so they are released while the dialog is open; the window's keys
        // are taken before the focused control sees them, wherever the focus is.
        var hotkeys = App.Current.Services.GetRequiredService<HotkeyManager>();
        TopLevel? window = null;
        Opened += (_, _) =>
        {
            // The dialog turns hit testing off when it closes and not on again when it is shown again.
            IsHitTestVisible = true;
            _pressed.Clear();
            hotkeys.Suspend();
            window = TopLevel.GetTopLevel(this);
            window?.AddHandler(KeyDownEvent, CaptureKeyDown, RoutingStrategies.Tunnel);
            window?.AddHandler(KeyUpEvent, CaptureKeyUp, RoutingStrategies.Tunnel);
        };
        Closed += (_, _) =>
        {
            window?.RemoveHandler(KeyDownEvent, CaptureKeyDown);
            window?.RemoveHandler(KeyUpEvent, CaptureKeyUp);
            hotkeys.Resume();
        };
    }

    private void CaptureKeyDown(object? sender, KeyEventArgs e)
    {
        if (KeyMap.TryGetValue(e.Key, out var key) && _pressed.Add(key))
            Hotkey = new Hotkey(_pressed);
        e.Handled = true;
    }

    private void CaptureKeyUp(object? sender, KeyEventArgs e)
    {
        if (KeyMap.TryGetValue(e.Key, out var key))
            _pressed.Remove(key);
        e.Handled = true;
    }

    private static Dictionary<Avalonia.Input.Key, Key> CreateKeyMap()
    {
        var keys = Enum.GetValues<Key>().Where(key => key != Key.None).ToDictionary(key => Enum.Parse<Avalonia.Input.Key>(key.ToString()));
        keys[Avalonia.Input.Key.RightCtrl] = Key.LeftCtrl;
        keys[Avalonia.Input.Key.RightShift] = Key.LeftShift;
        keys[Avalonia.Input.Key.RightAlt] = Key.LeftAlt;
        keys[Avalonia.Input.Key.RWin] = Key.LWin;
        return keys;
    }
}
