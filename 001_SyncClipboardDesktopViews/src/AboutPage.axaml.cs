/*
 * Code-behind of the about page: it takes its view model from the service container, opens a
 * clicked link with the default app, and opens the licence page for a clicked dependency row.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Utilities;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class AboutPage : UserControl
{
    public AboutPage()
    {
        DataContext = App.Current.Services.GetRequiredService<AboutViewModel>();
        InitializeComponent();
    }

    private void HyperlinkButton_Click(object? sender, RoutedEventArgs e)
    {
        // The link's shown text is also the address it opens.
        Sys.OpenWithDefaultApp((string)((HyperlinkButton)sender!).Content!);
    }

    private void DependencyItem_Click(object? sender, RoutedEventArgs e)
    {
        // The row's Tag goes to the licence page unchanged, as its navigation parameter.
        App.Current.MainWindow.NavigateToNextLevel(PageDefinition.License, ((FASettingsExpanderItem)sender!).Tag);
    }
}
