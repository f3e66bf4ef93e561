/*
 * Avalonia user control that takes its view model from the app's dependency injection container as
 * its data context.
 */
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class ServiceStatusPage : UserControl
{
    public ServiceStatusPage()
    {
        // Set before InitializeComponent so bindings created while loading the XAML already have
        // their view model.
        DataContext = App.Current.Services.GetRequiredService<ServiceStatusViewModel>();
        InitializeComponent();
    }
}
