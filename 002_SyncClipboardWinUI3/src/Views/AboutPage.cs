/*
 * Backs the about page: it takes its view model from the app's service container, opens a link
 * button's text with the default app, and opens the license page for a clicked dependency card.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Utilities;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views;

public sealed partial class AboutPage : Page
{
    private readonly AboutViewModel _aboutViewModel;

    public AboutPage()
    {
        InitializeComponent();
        _aboutViewModel = App.Current.Services.GetRequiredService<AboutViewModel>();
    }

    private void HyperlinkButton_Click(object sender, RoutedEventArgs e)
    {
        // The button's Content text is the target to open, so it must be a plain string.
        Sys.OpenWithDefaultApp((sender as HyperlinkButton).Content as string);
    }

    private void DependencyItem_Click(object sender, RoutedEventArgs e)
    {
        IMainWindow mainWindow = App.Current.Services.GetRequiredService<IMainWindow>();
        // The card's Tag is passed on as the license page's parameter.
        mainWindow.NavigateToNextLevel(PageDefinition.License, (sender as SettingsCard).Tag);
    }
}
