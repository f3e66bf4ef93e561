using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using SyncClipboard.Desktop.ViewModels;
using FluentAvalonia.UI.Controls;

namespace SyncClipboard.Desktop.Views;

public partial class DiagnoseDetailPage : UserControl
{
    readonly DiagnoseDetailViewModel _viewModel;

    public DiagnoseDetailPage()
    {
        // The handler is attached before the view model exists, so it must not fire before
        // construction finishes; navigation raises it later, passing the format name as the frame
        // parameter.
        AddHandler(FAFrame.NavigatedToEvent!, OnNavigatedTo, RoutingStrategies.Direct, handledEventsToo: false);
        _viewModel = new DiagnoseDetailViewModel();
        DataContext = _viewModel;
        InitializeComponent();
    }
    
    async void OnNavigatedTo(object? sender, FluentAvalonia.UI.Navigation.FANavigationEventArgs e)
    {
        // A missing or non-string parameter yields null, and Init receives it unchanged.
        await _viewModel.Init(e.Parameter as string);
    }
}
