/*
 * Page code-behind that builds its XAML content, then takes the sync settings view model from the
 * app's service container and keeps it for the page's lifetime.
 */
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Markup;
using CommunityToolkit.WinUI.Controls;

namespace SyncClipboard.WinUI3.Views
{
    public sealed partial class SyncContentControlPage : Page
    {
        private readonly SyncSettingViewModel _viewModel;

        public SyncContentControlPage()
        {
            InitializeComponent();
            // GetRequiredService throws if the view model is not registered, so the page cannot be
            // constructed without it.
            _viewModel = App.Current.Services.GetRequiredService<SyncSettingViewModel>();
        }
    }
}
