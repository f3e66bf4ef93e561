using Avalonia.Controls;
using FluentAvalonia.UI.Controls;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;

namespace SyncClipboard.Desktop.Views;

/// <summary>A small dialog taking the window class name of a program for the hotkey exception list.</summary>
public class HotkeyExceptionDialog : IHotkeyExceptionDialog
{
    public async Task<string?> ShowAsync()
    {
        var name = new TextBox { PlaceholderText = Strings.WindowClassName };
        var dialog = new FAContentDialog
        {
            Title = Strings.AddHotkeyException,
            Content = name,
            PrimaryButtonText = Strings.Confirm,
            CloseButtonText = Strings.Cancel,
            DefaultButton = FAContentDialogButton.Primary,
        };
        return await dialog.ShowAsync(App.Current.MainWindow) == FAContentDialogResult.Primary ? name.Text : null;
    }
}
