using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models.Keyboard;
using SyncClipboard.Core.Utilities;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.Views;
using Key = SyncClipboard.Core.Models.Keyboard.Key;

namespace SyncClipboard.Desktop.Tests;

public class HotkeyPageTests
{
    private static T[] Open<T>(PageDefinition page)
    {
        var window = App.Current.MainWindow;
        window.Show();
        window.NavigateTo(page);
        Dispatcher.UIThread.RunJobs();
        return [.. window.GetVisualDescendants().OfType<T>()];
    }

    /// <summary>Clicks the control with the mouse, so the click goes where hit testing sends it.</summary>
    private static void Click(Control control)
    {
        var window = App.Current.MainWindow;
        var point = control.TranslatePoint(new Point(control.Bounds.Width / 2, control.Bounds.Height / 2), window)!.Value;
        window.MouseDown(point, MouseButton.Left);
        window.MouseUp(point, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();
    }

    [AvaloniaFact]
    public async Task PageListsTheGroupsAndTheEditDialogSavesThePressedKeysAtEachEdit()
    {
        var expanders = Open<FASettingsExpander>(PageDefinition.Hotkey);
        Assert.Contains(expanders, expander => Strings.General.Equals(expander.Header));
        Assert.Contains(expanders, expander => Strings.ClipboardSyncing.Equals(expander.Header));
        var hotkeys = App.Current.Services.GetRequiredService<HotkeyManager>();
        var window = App.Current.MainWindow;

        foreach (var (key, physical, text) in new[] { (Avalonia.Input.Key.Y, PhysicalKey.Y, "Y"), (Avalonia.Input.Key.U, PhysicalKey.U, "U") })
        {
            Click(window.GetVisualDescendants().OfType<Button>().Single(button => "SwitchSyncing".Equals(button.DataContext)));
            window.KeyPress(Avalonia.Input.Key.RightCtrl, RawInputModifiers.Control, PhysicalKey.ControlRight, null);
            window.KeyPress(Avalonia.Input.Key.LeftShift, RawInputModifiers.Control | RawInputModifiers.Shift, PhysicalKey.ShiftLeft, null);
            window.KeyPress(key, RawInputModifiers.Control | RawInputModifiers.Shift, physical, text);
            Click(window.GetVisualDescendants().OfType<Button>().Single(button => Strings.Confirm.Equals(button.Content)));

            Assert.Equal(new Hotkey(Key.LeftCtrl, Key.LeftShift, Enum.Parse<Key>(text)), hotkeys.GetHotkey("SwitchSyncing"));
            // The dialog's closing takes real time, and the page lists the commands anew once it has closed.
            await TestUi.Until(() => !window.GetVisualDescendants().OfType<HotkeyEditDialog>().Any()
                && window.GetVisualDescendants().OfType<Button>().Any(button => "SwitchSyncing".Equals(button.DataContext)));
        }
    }

    [AvaloniaFact]
    public async Task ServiceStatusPageListsTheHotkeyServiceAndFollowsAReportFromAnotherThread()
    {
        var viewModel = App.Current.Services.GetRequiredService<ServiceStatusViewModel>();
        Assert.Contains(Open<FASettingsExpander>(PageDefinition.ServiceStatus), expander => Strings.GlobalHotkeys.Equals(expander.Header));

        await Task.Run(() => viewModel.SetStatus("Background service", false, "failed"));
        Dispatcher.UIThread.RunJobs();
        var expander = App.Current.MainWindow.GetVisualDescendants().OfType<FASettingsExpander>().Single(e => "Background service".Equals(e.Header));
        Assert.Equal("failed", expander.Description);
        Assert.Equal(Converter.ServiceStatusToFontIcon(false), ((FAFontIconSource)expander.IconSource!).Glyph);
    }
}
