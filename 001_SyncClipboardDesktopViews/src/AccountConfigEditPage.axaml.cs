/*
 * Hosts an account-editing view in a FluentAvalonia frame, resolving its view model from the app's
 * service container, loading it from an AccountConfig passed as the navigation parameter, and, on
 * leaving, calling EnableScrollViewer and executing CancelTestCommand.
 */
using Avalonia.Controls;
using FluentAvalonia.UI.Controls;
using FluentAvalonia.UI.Navigation;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class AccountConfigEditPage : UserControl
{
    private readonly AccountConfigEditViewModel _viewModel;

    public AccountConfigEditPage()
    {
        _viewModel = App.Current.Services.GetRequiredService<AccountConfigEditViewModel>();
        DataContext = _viewModel;

        InitializeComponent();
        AddHandler(FAFrame.NavigatedToEvent, OnNavigatedTo);
        AddHandler(FAFrame.NavigatedFromEvent, OnNavigatedFrom);
    }

    private void OnNavigatedTo(object? sender, FANavigationEventArgs e)
    {
        // Paired with EnableScrollViewer in OnNavigatedFrom, so the main window's scroll viewer
        // setting is undone when the page is left.
        App.Current.MainWindow.DispableScrollViewer();
        // A null parameter, or one of another type, leaves the view model's current properties
        // unchanged.
        if (e.Parameter is AccountConfig accountConfig)
        {
            LoadTypeProperties(accountConfig);
        }
    }

    private void OnNavigatedFrom(object? sender, FANavigationEventArgs e)
    {
        App.Current.MainWindow.EnableScrollViewer();
        _viewModel.CancelTestCommand.Execute(null);
    }

    public void LoadTypeProperties(AccountConfig accountConfig)
    {
        _viewModel.LoadProperties(accountConfig);
    }

    public AccountConfigEditViewModel ViewModel => _viewModel;
}
