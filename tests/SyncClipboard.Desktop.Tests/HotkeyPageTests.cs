using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models.Keyboard;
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

    [AvaloniaFact]
    public void PageListsTheGroupsAndTheEditDialogCapturesThePressedKeys()
    {
        var expanders = Open<FASettingsExpander>(PageDefinition.Hotkey);
        Assert.Contains(expanders, expander => Strings.General.Equals(expander.Header));
        Assert.Contains(expanders, expander => Strings.ClipboardSyncing.Equals(expander.Header));
        var viewModel = App.Current.Services.GetRequiredService<HotkeyViewModel>();
        var window = App.Current.MainWindow;
        var edit = window.GetVisualDescendants().OfType<Button>().Single(button => "SwitchSyncing".Equals(button.DataContext));

        edit.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        Dispatcher.UIThread.RunJobs();
        window.KeyPress(Avalonia.Input.Key.RightCtrl, RawInputModifiers.Control, PhysicalKey.ControlRight, null);
        window.KeyPress(Avalonia.Input.Key.LeftShift, RawInputModifiers.Control | RawInputModifiers.Shift, PhysicalKey.ShiftLeft, null);
        window.KeyPress(Avalonia.Input.Key.Y, RawInputModifiers.Control | RawInputModifiers.Shift, PhysicalKey.Y, "Y");

        Assert.Equal("SwitchSyncing", viewModel.EditingCmdId);
        Assert.Equal(new Hotkey(Key.LeftCtrl, Key.LeftShift, Key.Y), viewModel.EditingHotkey);
        Assert.True(viewModel.StartCapturing);
        window.GetVisualDescendants().OfType<HotkeyEditDialog>().Single().Hide();
        Dispatcher.UIThread.RunJobs();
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
