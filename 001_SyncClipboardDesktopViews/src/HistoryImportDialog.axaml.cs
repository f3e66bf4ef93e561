/*
 * Shows an import view model in a content dialog and runs the supplied initialization when the
 * dialog opens. While the model is busy, a close attempt is blocked and passed to the model as a
 * cancel, and the close button reads as cancel.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Layout;
using FluentAvalonia.UI.Controls;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class HistoryImportDialog : FAContentDialog
{
    protected override Type StyleKeyOverride => typeof(FAContentDialog);

    public HistoryImportDialog()
    {
        InitializeComponent();
    }

    public HistoryImportDialog(
        HistoryImportViewModel viewModel,
        Func<Task> initialize
    )
        : this()
    {
        DataContext = viewModel;
        Opened += async (dialog, args) => await initialize();
        Closing += (dialog, args) =>
        {
            if (viewModel.IsBusy)
            {
                args.Cancel = true;
                viewModel.Cancel();
            }
        };
        PropertyChangedEventHandler onPropertyChanged = (sender, args) =>
        {
            // This runs on any property change of the model, not only IsBusy.
            CloseButtonText = viewModel.IsBusy ? Strings.Cancel : Strings.HistoryExportClose;
        };
        viewModel.PropertyChanged += onPropertyChanged;
        Closed += (dialog, args) =>
        {
            // Detaching stops the view model from keeping a reference to this closed dialog.
            viewModel.PropertyChanged -= onPropertyChanged;
        };
    }
}
