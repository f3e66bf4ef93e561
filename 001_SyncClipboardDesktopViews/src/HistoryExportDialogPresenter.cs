using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Utilities.History;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.Views;

namespace SyncClipboard.Desktop;

/// <summary>Shows the history export dialog.</summary>
public sealed class HistoryExportDialogPresenter(IServiceProvider services, HistoryManager manager)
    : HistoryBackupDialogPresenter(manager), IHistoryExportDialog
{
    public Task ShowAsync() => ShowAsync(Strings.HistoryExport, Strings.HistoryExportFailed, () =>
    {
        var viewModel = services.GetRequiredService<HistoryExportViewModel>();
        return new HistoryExportDialog(viewModel, () => Task.CompletedTask).ShowAsync(MainWindow);
    });
}
