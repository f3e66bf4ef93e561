/*
 * WinUI page code-behind that builds its XAML, then takes its view model from the app's service
 * container.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views;
public sealed partial class ServiceStatusPage : Page
{
    private readonly ServiceStatusViewModel _viewModel;
    public ServiceStatusPage()
    {
        InitializeComponent();
        // GetRequiredService throws, rather than returning null, if the view model is not
        // registered.
        _viewModel = App.Current.Services.GetRequiredService<ServiceStatusViewModel>();
    }
}
