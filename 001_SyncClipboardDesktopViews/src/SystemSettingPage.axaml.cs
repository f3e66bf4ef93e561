/*
 * System settings page bound to the shared SystemSettingViewModel, with click handlers that open
 * the proxy dialog over the main window and let the user pick a new app data folder.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class SystemSettingPage : UserControl
{
    private readonly SystemSettingViewModel _viewModel;

    public SystemSettingPage()
    {
        InitializeComponent();
        _viewModel = App.Current.Services.GetRequiredService<SystemSettingViewModel>();
        DataContext = _viewModel;
    }

    private async void ShowProxySettingDialog(object? sender, RoutedEventArgs e)
    {
        await new ProxySettingDialog().ShowAsync(App.Current.MainWindow);
    }

    private async void ChangeAppDataFolder(object? sender, RoutedEventArgs e)
    {
        var path = await App.Current.Services.GetRequiredService<IMainWindowDialog>().PickFolderAsync(Strings.AppDataFolder);
        // A null path means the picker was cancelled, and the folder stays as it is.
        if (path is not null)
            await _viewModel.ChangeAppDataFolderAsync(path);
    }
}
