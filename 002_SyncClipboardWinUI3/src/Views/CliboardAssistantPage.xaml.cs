/*
 * A WinUI page that loads its XAML and then fetches its view model from the app's
 * dependency-injection container.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views;

public sealed partial class CliboardAssistantPage : Page
{
    private readonly CliboardAssistantViewModel _viewModel;

    public CliboardAssistantPage()
    {
        InitializeComponent();

        // GetRequiredService throws if the view model isn't registered, so construction fails
        // instead of leaving the field null.
        _viewModel = App.Current.Services.GetRequiredService<CliboardAssistantViewModel>();
    }
}
