/*
 * Code-behind for a settings page. It resolves its view model and a main-window dialog service
 * from the app's service container and binds the view model as the data context. Two click
 * handlers open a proxy settings dialog and pick a new app data folder for the view model to
 * apply.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.ViewModels;
using Windows.System;

namespace SyncClipboard.WinUI3.Views
{
    public sealed partial class SystemSettingPage : Page
    {
        private readonly SystemSettingViewModel _viewModel;
        private readonly IMainWindowDialog _dialog;

        public SystemSettingPage()
        {
            this.InitializeComponent();
            _viewModel = App.Current.Services.GetRequiredService<SystemSettingViewModel>();
            _dialog = App.Current.Services.GetRequiredService<IMainWindowDialog>();
            DataContext = _viewModel;
        }

        private void ShowProxySettingDialog(object sender, RoutedEventArgs e)
        {
            new ProxySettingDialog()
            {
                // The dialog gets this page's XamlRoot, and ShowAsync is not awaited, so the
                // handler returns at once.
                XamlRoot = XamlRoot
            }.ShowAsync();
        }

        private async void ChangeAppDataFolder(object sender, RoutedEventArgs e)
        {
            // Disabling the clicked button blocks repeat clicks while the folder picker and the
            // folder change are pending.
            if (sender is Button button)
            {
                button.IsEnabled = false;
            }

            try
            {
                string? path = await _dialog.PickFolderAsync(SyncClipboard.Core.I18n.Strings.AppDataFolder);
                // A null path means the picker was cancelled, so nothing changes.
                if (path is null)
                {
                    return;
                }

                await _viewModel.ChangeAppDataFolderAsync(path);
            }
            finally
            {
                // Runs on success, cancel or exception, so the button is always re-enabled.
                if (sender is Button sourceButton)
                {
                    sourceButton.IsEnabled = true;
                }
            }
        }
    }
}
