/*
 * Binds the page to a view model taken from the app's service container, and keeps its network
 * account switch status active only between the page's Loaded and Unloaded events.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views;

public sealed partial class SyncSettingPage : Page
{
    private readonly SyncSettingViewModel _viewModel;
    public SyncSettingPage()
    {
        InitializeComponent();
        // GetRequiredService throws if the view model was never registered, so the page fails at
        // construction.
        _viewModel = App.Current.Services.GetRequiredService<SyncSettingViewModel>();
        DataContext = _viewModel;
        Loaded += (_, _) =>
        {
            _viewModel.ActivateNetworkAccountSwitchStatus();
        };
        Unloaded += (_, _) =>
        {
            _viewModel.DeactivateNetworkAccountSwitchStatus();
        };
    }
}
