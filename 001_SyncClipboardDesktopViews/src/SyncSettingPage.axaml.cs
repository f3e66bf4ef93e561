/*
 * Settings page view that takes its view model from the app's service container, binds it as data
 * context, and switches the model's network account switch status on and off.
 */
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class SyncSettingPage : UserControl
{
    private readonly SyncSettingViewModel _viewModel;

    public SyncSettingPage()
    {
        InitializeComponent();
        _viewModel = App.Current.Services.GetRequiredService<SyncSettingViewModel>();
        DataContext = _viewModel;

        // Activation follows attach and deactivation follows detach, so the status is active only
        // while the page is in the visual tree and turns on again each time it is re-shown.
        AttachedToVisualTree += (_, _) =>
        {
            _viewModel.ActivateNetworkAccountSwitchStatus();
        };
        DetachedFromVisualTree += (_, _) =>
        {
            _viewModel.DeactivateNetworkAccountSwitchStatus();
        };
    }
}
