/*
 * Shows network status through a view model taken from the app's service container, which is
 * activated while the page is in the visual tree and deactivated when it leaves.
 */
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class CurrentNetworkStatusPage : UserControl
{
    public CurrentNetworkStatusPage()
    {
        var viewModel = App.Current.Services.GetRequiredService<CurrentNetworkStatusViewModel>();
        DataContext = viewModel;
        InitializeComponent();

        // Each time the page is attached again, Activate runs again, so the view model sees
        // repeated Activate and Deactivate pairs.
        AttachedToVisualTree += (_, _) => viewModel.Activate();
        DetachedFromVisualTree += (_, _) => viewModel.Deactivate();
    }
}
