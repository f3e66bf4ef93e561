using Avalonia.Controls;
using FluentAvalonia.UI.Controls;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Utilities.History;

namespace SyncClipboard.Desktop;

/// <summary>
/// Opens a history export or import dialog while holding the backup session, so that no other export or
/// import starts meanwhile; if one already runs, only a busy message shows. A failure shows as a message.
/// </summary>
public abstract class HistoryBackupDialogPresenter(HistoryManager manager)
{
    protected static Window MainWindow => App.Current.MainWindow;

    protected async Task ShowAsync(string title, string failedFormat, Func<Task> show)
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
