/*
 * Shows diagnostics by resolving a view model from the app's services, refreshing it at
 * construction, and opening a detail page with the content of a clicked expander item.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class DiagnosePage : UserControl
{
    public DiagnosePage()
    {
        var viewModel = App.Current.Services.GetRequiredService<DiagnoseViewModel>();
        DataContext = viewModel;
        viewModel.RefreshCommand.Execute(null);
        InitializeComponent();
    }

    private void SettingsExpanderItem_Click(object? sender, RoutedEventArgs e)
    {
        // This is null when the sender is not an FASettingsExpanderItem, and the null is still
        // passed on to navigation.
        var format = (sender as FASettingsExpanderItem)?.Content;
        var page = new PageDefinition("DiagnoseDetail", "DiagnoseDetail", null);
        App.Current.MainWindow.NavigateToNextLevel(page, format);
    }
}
