/*
 * Tests that the history export and import dialogs share one backup session. While the export
 * dialog is open it holds the session, so asking for an import shows only a busy message instead
 * of the import dialog. Once both dialogs are closed, the session can be taken again, which shows
 * that the export let it go.
 */
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Utilities.History;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.Views;

namespace SyncClipboard.Desktop.Tests;

public class HistoryDialogTests
{
    [AvaloniaFact]
    public async Task OpenExportDialogHoldsTheBackupSessionSoAnImportOnlyShowsTheBusyMessage()
    {
        var window = App.Current.MainWindow;
        window.Show();
        var services = App.Current.Services;
        // Runs the pending UI jobs first, so that dialogs opened by ShowAsync are in the visual
        // tree before the window is searched.
        FAContentDialog[] Dialogs()
        {
            Dispatcher.UIThread.RunJobs();
            return [.. window.GetVisualDescendants().OfType<FAContentDialog>()];
        }

        var exporting = services.GetRequiredService<IHistoryExportDialog>().ShowAsync();
        var export = Assert.IsType<HistoryExportDialog>(Assert.Single(Dialogs()));
        Assert.IsType<HistoryExportViewModel>(export.DataContext);

        var importing = services.GetRequiredService<IHistoryImportDialog>().ShowAsync();
        // The import attempt must add exactly one dialog besides the export dialog still open, and
        // its content must be the busy text.
        var busy = Assert.Single(Dialogs(), dialog => dialog != export);
        Assert.Equal(Strings.HistoryImportBusy, busy.Content);
        busy.Hide();
        await importing;
        export.Hide();
        await exporting;

        // Succeeding here proves that closing the export dialog released the session. The using
        // block hands it back again at the end of the test.
        using var session = services.GetRequiredService<HistoryManager>().TryBeginBackupSession();
        Assert.NotNull(session);
    }
}
