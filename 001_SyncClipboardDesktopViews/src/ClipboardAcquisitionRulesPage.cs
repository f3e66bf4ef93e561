/*
 * Avalonia user control that gets its view model from the app's service container and sets it as
 * the data context before the XAML layout loads.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using SyncClipboard.Core.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace SyncClipboard.Desktop.Views;

public partial class ClipboardAcquisitionRulesPage : UserControl
{
    private readonly ClipboardAcquisitionRulesViewModel _viewModel;

    public ClipboardAcquisitionRulesPage()
    {
        // GetRequiredService throws if the view model is not registered, so the page cannot be
        // built without it.
        _viewModel = App.Current.Services.GetRequiredService<ClipboardAcquisitionRulesViewModel>();
        DataContext = _viewModel;
        InitializeComponent();
    }
}
