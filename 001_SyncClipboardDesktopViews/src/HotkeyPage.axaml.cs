/*
 * Code-behind for a hotkey settings page that takes its HotkeyViewModel from the app's service
 * container as data context, opens a shared edit dialog for the command tied to a clicked button,
 * and expands each settings expander once it loads.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Models.Keyboard;
using SyncClipboard.Core.ViewModels;
using System;

namespace SyncClipboard.Desktop.Views;

public partial class HotkeyPage : UserControl
{
    public HotkeyViewModel ViewModel { get; }

    public HotkeyPage()
    {
        InitializeComponent();
        ViewModel = App.Current.Services.GetRequiredService<HotkeyViewModel>();
        DataContext = ViewModel;
    }

    private async void EditButtonClick(object? sender, RoutedEventArgs e)
    {
        // Resets the edited keys so the dialog starts empty, not with the last edit.
        ViewModel.EditingHotkey = Hotkey.Nothing;
        // The clicked button's DataContext must be the command id string, or the cast throws.
        ViewModel.EditingCmdId = (string)((Button)sender!).DataContext!;
        // The dialog instance comes from page resources and is reused across edits.
        var dialog = (HotkeyEditDialog)Resources["HotkeyEditor"]!;
        dialog.DataContext = ViewModel;
        await dialog.ShowAsync(App.Current.MainWindow);
    }

    private void SettingsExpander_Loaded(object? sender, RoutedEventArgs e)
    {
        if (sender is FASettingsExpander expander)
            expander.IsExpanded = true;
    }
}
