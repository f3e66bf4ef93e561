/*
 * Displays a hotkey through two styled properties, Hotkey and IsError, which the control's own
 * markup or a parent can bind to and style.
 */
using Avalonia.Controls;
using SyncClipboard.Core.Models.Keyboard;
using Avalonia;

namespace SyncClipboard.Desktop.Views;

public partial class HotkeyViewer : UserControl
{

    /// <summary>
    /// Defaults to Hotkey.Nothing, so the viewer has a value before any binding sets one; IsError
    /// below defaults to false.
    /// </summary>
    public static readonly StyledProperty<Hotkey> HotkeyProperty =
        AvaloniaProperty.Register<HotkeyViewer, Hotkey>(nameof(Hotkey), Hotkey.Nothing);
    public Hotkey Hotkey
    {
        get => GetValue(HotkeyProperty);
        set => SetValue(HotkeyProperty, value);
    }

    public static readonly StyledProperty<bool> IsErrorProperty
        = AvaloniaProperty.Register<HotkeyViewer, bool>(nameof(IsError));
    public bool IsError
    {
        get => GetValue(IsErrorProperty);
        set => SetValue(IsErrorProperty, value);
    }

    public HotkeyViewer()
    {
        InitializeComponent();
    }
}
