/*
 * WinUI page code-behind that loads its XAML and resolves its view model from the app's service
 * container.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views;

public sealed partial class ClipboardAcquisitionRulesPage : Page
{
    private readonly ClipboardAcquisitionRulesViewModel _viewModel;

    public ClipboardAcquisitionRulesPage()
    {
        InitializeComponent();
        // Throws when the view model is not registered, so the field is never left null.
        _viewModel = App.Current.Services.GetRequiredService<ClipboardAcquisitionRulesViewModel>();
    }
}
