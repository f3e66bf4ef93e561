using Avalonia.Platform.Storage;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Utilities.History;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.Views;

namespace SyncClipboard.Desktop;

/// <summary>Picks an exported archive (or its manifest) and shows the import dialog for it.</summary>
public sealed class HistoryImportDialogPresenter(IServiceProvider services, HistoryManager manager)
    : HistoryBackupDialogPresenter(manager), IHistoryImportDialog
{
    public Task ShowAsync() => ShowAsync(Strings.HistoryImport, Strings.HistoryImportFailed, async () =>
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
}
