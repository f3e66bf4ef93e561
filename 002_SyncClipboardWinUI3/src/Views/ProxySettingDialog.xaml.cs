/*
 * Shows a content dialog whose view model comes from the app's service container.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views
{
    public sealed partial class ProxySettingDialog : ContentDialog
    {
        /// <summary>
        /// Resolved before InitializeComponent runs; GetRequiredService throws if no such service
        /// is registered.
        /// </summary>
        private readonly ProxySettingViewModel _viewModel = App.Current.Services.GetRequiredService<ProxySettingViewModel>();

        public ProxySettingDialog()
        {
            this.InitializeComponent();
        }
    }
}
