/*
 * Settings page code-behind that gets its view model from the app's service container before it
 * builds its XAML.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views
{
    public sealed partial class AdvancedSettingPage : Page
    {
        private readonly AdvancedSettingViewModel _viewModel;

        public AdvancedSettingPage()
        {
            // Set before InitializeComponent so the field is ready while the XAML loads;
            // GetRequiredService throws if the view model isn't registered.
            _viewModel = App.Current.Services.GetRequiredService<AdvancedSettingViewModel>();
            this.InitializeComponent();
        }
    }
}
