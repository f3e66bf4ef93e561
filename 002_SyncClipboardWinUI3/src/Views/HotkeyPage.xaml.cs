/*
 * Hotkey settings page that gets its view model from the app's service container and hands each
 * row button's DataContext, a command id string, to it.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views;
[SuppressMessage("Maintainability", "CA1515:因为可从同一程序集外部访问，请考虑将类型设为 public", Justification = "WinUI required")]
public sealed partial class HotkeyPage : Page
{
    private readonly HotkeyViewModel _viewModel;
    public HotkeyPage()
    {
        this.InitializeComponent();
        _viewModel = App.Current.Services.GetRequiredService<HotkeyViewModel>();
    }

    /// <summary>
    /// Resets the edited hotkey to Nothing before picking the command, then gives the dialog this
    /// page's XamlRoot so ShowAsync can display it here.
    /// </summary>
    private async void EditButtonClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        _viewModel.EditingHotkey = SyncClipboard.Core.Models.Keyboard.Hotkey.Nothing;
        _viewModel.EditingCmdId = (string)((Button)sender).DataContext;
        HotkeyEditor.XamlRoot = this.XamlRoot;
        await HotkeyEditor.ShowAsync();
    }

    private void SetToDefaultButtonClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        _viewModel.CmdReset.Execute((string)((Button)sender).DataContext);
    }
}
