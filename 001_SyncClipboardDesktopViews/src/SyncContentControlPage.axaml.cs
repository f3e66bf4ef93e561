/*
 * Page for choosing what content syncs; its bindings read the shared SyncSettingViewModel from the
 * service container.
 */
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class SyncContentControlPage : UserControl
{
    public SyncContentControlPage()
    {
        InitializeComponent();
        DataContext = App.Current.Services.GetRequiredService<SyncSettingViewModel>();
    }
}
