/*
 * Dialog for exporting history: it runs a supplied initializer once opened, stops closing while
 * the view model is busy and cancels its work instead, and switches the close button label between
 * cancel and close as the busy state changes.
 */
using Avalonia.Threading;
using FluentAvalonia.UI.Controls;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.ViewModels;
using System.ComponentModel;

namespace SyncClipboard.Desktop.Views;

public partial class HistoryExportDialog : FAContentDialog
{
    protected override Type StyleKeyOverride => typeof(FAContentDialog);

    public HistoryExportDialog()
    {
        InitializeComponent();
    }

    public HistoryExportDialog(HistoryExportViewModel viewModel, Func<Task> initialize) : this()
    {
        DataContext = viewModel;
        Opened += async (_, _) => await initialize();
        // A close attempt during busy work only requests cancellation and keeps the dialog open; a
        // later close succeeds once the model is no longer busy.
        Closing += (_, args) =>
        {
            if (!viewModel.IsBusy)
            {
                return;
            }
            args.Cancel = true;
            viewModel.Cancel();
        };
        viewModel.PropertyChanged += ExportViewModelPropertyChanged;
        // Unsubscribing here drops the model's reference to this dialog's handler after closing.
        Closed += (_, _)
            => viewModel.PropertyChanged -= ExportViewModelPropertyChanged;
    }

    void ExportViewModelPropertyChanged(object? sender, PropertyChangedEventArgs args)
    {
        // Recomputed on every property change, not only IsBusy.
        CloseButtonText = ((HistoryExportViewModel)sender!).IsBusy
            ? Strings.Cancel
            : Strings.HistoryExportClose;
    }
}
