using Avalonia.Controls;
using Avalonia.Platform.Storage;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Utilities.History;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.Views;

namespace SyncClipboard.Desktop;

/// <summary>
/// Opens the history export dialog, or picks an exported archive (or its manifest) and opens the import dialog,
/// while holding the backup session, so that no other export or import starts meanwhile; if one already runs,
/// only a busy message shows. A failure shows as a message.
/// </summary>
public sealed class HistoryDialogPresenter(IServiceProvider services, HistoryManager manager) : IHistoryExportDialog, IHistoryImportDialog
{
    private static Window MainWindow => App.Current.MainWindow;

    Task IHistoryExportDialog.ShowAsync() => ShowAsync(Strings.HistoryExport, Strings.HistoryExportFailed, () =>
        new HistoryExportDialog(services.GetRequiredService<HistoryExportViewModel>(), () => Task.CompletedTask).ShowAsync(MainWindow));

    Task IHistoryImportDialog.ShowAsync() => ShowAsync(Strings.HistoryImport, Strings.HistoryImportFailed, async () =>
    {
        var files = await MainWindow.StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            Title = Strings.HistoryImport,
            FileTypeFilter = [new FilePickerFileType(Strings.HistoryImport) { Patterns = ["*.zip", "*.json"] }],
        });
        // A cancelled picker ends the import quietly.
        if (files.FirstOrDefault()?.TryGetLocalPath() is not { } path)
            return;
        using var viewModel = services.GetRequiredService<HistoryImportViewModel>();
        await new HistoryImportDialog(viewModel, () => viewModel.InitializeAsync(path)).ShowAsync(MainWindow);
    });

    private async Task ShowAsync(string title, string failedFormat, Func<Task> show)
    {
        using var session = manager.TryBeginBackupSession();
        try
        {
            if (session is null)
                await ShowMessageAsync(title, Strings.HistoryImportBusy);
            else
                await show();
        }
        catch (Exception ex)
        {
            await ShowMessageAsync(title, string.Format(failedFormat, ex.Message));
        }
    }

    private static Task ShowMessageAsync(string title, string message)
        => new FAContentDialog { Title = title, Content = message, CloseButtonText = Strings.HistoryExportClose }.ShowAsync(MainWindow);
}
