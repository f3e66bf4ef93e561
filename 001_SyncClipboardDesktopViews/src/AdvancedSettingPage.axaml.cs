/*
 * Settings page for advanced options; its bindings read the shared AdvancedSettingViewModel from
 * the service container.
 */
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class AdvancedSettingPage : UserControl
{
    public AdvancedSettingPage()
    {
        InitializeComponent();
        DataContext = App.Current.Services.GetRequiredService<AdvancedSettingViewModel>();
    }
}
