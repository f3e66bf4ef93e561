/*
 * Tests the hotkey and service status pages by driving the shared main window headlessly. Open
 * navigates to a page and drains the dispatcher before collecting controls. Settled renders frames
 * until a chosen button stops moving and hit testing at its middle reaches it, and Click presses
 * the mouse at that point. The hotkey test edits one hotkey twice through the dialog and checks
 * HotkeyManager after each confirm. The status test reports from a pool thread and checks the page
 * after the posted update has run.
 */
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
        // Runs the queued layout and binding work so the new page's controls are in the visual
        // tree before they are searched.
        Dispatcher.UIThread.RunJobs();
        return [.. window.GetVisualDescendants().OfType<T>()];
    }

    /// <summary>Waits until the button stands still and hit testing at its middle finds it, as the page's groups expand
    /// and the dialog opens over some frames, and returns that point.</summary>
    private static async Task<Point> Settled(Func<Button, bool> which)
    {
        var window = App.Current.MainWindow;
        Point? point = null, last = null;
        await TestUi.Until(() =>
        {
            // Animations move on only as frames are rendered, so each look renders one, as the mouse's press will.
            AvaloniaHeadlessPlatform.ForceRenderTimerTick();
            Dispatcher.UIThread.RunJobs();
            var button = window.GetVisualDescendants().OfType<Button>().FirstOrDefault(which);
            (last, point) = (point, button?.TranslatePoint(new Point(button.Bounds.Width / 2, button.Bounds.Height / 2), window));
            // Both points come from consecutive looks, and last is null on the first, so at least
            // two looks are needed. The hit may be the button itself or a child such as its text.
            return point is { } middle && middle == last && window.InputHitTest(middle) is Visual hit && (hit == button || button!.IsVisualAncestorOf(hit));
        });
        return point!.Value;
    }

    /// <summary>Clicks the button with the mouse, so the click goes where hit testing sends it.</summary>
    private static async Task Click(Func<Button, bool> which)
    {
        var window = App.Current.MainWindow;
        var point = await Settled(which);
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

        // Two rounds, Y then U, check that the second edit replaces the first rather than only the
        // first one sticking.
        foreach (var (key, physical, text) in new[] { (Avalonia.Input.Key.Y, PhysicalKey.Y, "Y"), (Avalonia.Input.Key.U, PhysicalKey.U, "U") })
        {
            await Click(button => "SwitchSyncing".Equals(button.DataContext));
            // The dialog takes the keys once it has opened; Confirm is disabled until it has some.
            await Settled(button => Strings.Cancel.Equals(button.Content));
            // Each press carries the modifiers held so far, as a real keyboard reports them: Ctrl,
            // then Ctrl+Shift, then the letter.
            window.KeyPress(Avalonia.Input.Key.RightCtrl, RawInputModifiers.Control, PhysicalKey.ControlRight, null);
            window.KeyPress(Avalonia.Input.Key.LeftShift, RawInputModifiers.Control | RawInputModifiers.Shift, PhysicalKey.ShiftLeft, null);
            window.KeyPress(key, RawInputModifiers.Control | RawInputModifiers.Shift, physical, text);
            await Click(button => Strings.Confirm.Equals(button.Content));

            // The dialog was given right Ctrl, yet the saved hotkey is expected to hold LeftCtrl.
            Assert.Equal(new Hotkey(Key.LeftCtrl, Key.LeftShift, Enum.Parse<Key>(text)), hotkeys.GetHotkey("SwitchSyncing"));
            // The dialog's closing takes real time.
            await TestUi.Until(() => !window.GetVisualDescendants().OfType<HotkeyEditDialog>().Any());
        }
    }

    [AvaloniaFact]
    public async Task ServiceStatusPageListsTheHotkeyServiceAndFollowsAReportFromAnotherThread()
    {
        var viewModel = App.Current.Services.GetRequiredService<ServiceStatusViewModel>();
        Assert.Contains(Open<FASettingsExpander>(PageDefinition.ServiceStatus), expander => Strings.GlobalHotkeys.Equals(expander.Header));

        // Off the UI thread, SetStatus posts itself to the context it captured instead of changing
        // Items here, so the next line must run that posted call before the expander exists.
        await Task.Run(() => viewModel.SetStatus("Background service", false, "failed"));
        Dispatcher.UIThread.RunJobs();
        var expander = App.Current.MainWindow.GetVisualDescendants().OfType<FASettingsExpander>().Single(e => "Background service".Equals(e.Header));
        Assert.Equal("failed", expander.Description);
        // The icon must be the one the converter picks for a service that is not running.
        Assert.Equal(Converter.ServiceStatusToFontIcon(false), ((FAFontIconSource)expander.IconSource!).Glyph);
    }
}
