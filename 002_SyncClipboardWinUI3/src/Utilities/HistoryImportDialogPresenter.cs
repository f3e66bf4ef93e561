/*
 * Runs the history import flow over the main window. It reserves a backup session from the history
 * manager, lets the user pick a .json or .zip file, and shows the import dialog for that file. The
 * session is released in the outer finally on every path, including the busy path where it is
 * null. Exceptions from picking, resolving the view model or showing the dialog are caught and
 * reported in a failure message instead of being passed to the caller.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Windows.Storage.Pickers;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Utilities.History;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Core.I18n;
using SyncClipboard.WinUI3.Services;
using SyncClipboard.WinUI3.Views;
using WinRT.Interop;

namespace SyncClipboard.WinUI3.Utilities;

public sealed class HistoryImportDialogPresenter : IHistoryImportDialog
{
    private readonly IServiceProvider _services;
    private readonly HistoryManager _manager;

    public HistoryImportDialogPresenter(IServiceProvider services, HistoryManager manager)
    {
        _services = services;
        _manager = manager;
    }

    public async Task ShowAsync()
    {
        // The main-window service is cast to a XAML Window because the picker needs its AppWindow
        // id and the dialog needs its XamlRoot.
        var window = (Microsoft.UI.Xaml.Window)_services.GetRequiredService<IMainWindow>();
        var dialog = new WinUIDialog(window);
        // A null result means the manager refused a new session, so the user only sees the busy
        // message.
        var session = _manager.TryBeginBackupSession();

        try
        {
            if (session is null)
            {
                await dialog.ShowMessageAsync(Strings.HistoryImport, Strings.HistoryImportBusy);
                return;
            }

            try
            {
                var picker = new FileOpenPicker(window.AppWindow.Id) { FileTypeFilter = { ".json", ".zip" } };
                var file = await picker.PickSingleFileAsync();
                // Cancelling the picker gives a null file, which ends the flow without any
                // message.
                if (file?.Path is not { } path) return;
                var viewModel = _services.GetRequiredService<HistoryImportViewModel>();
                try
                {
                    var dialogXamlRoot = window.Content.XamlRoot;
                    // Loading the file is passed to the dialog as a callback rather than awaited
                    // here.
                    await new HistoryImportDialog(viewModel, () => viewModel.InitializeAsync(path))
                        { XamlRoot = dialogXamlRoot }
                        .ShowAsync();
                }
                finally
                {
                    // Runs whether the dialog closes normally or throws, before the outer catch
                    // reports the exception.
                    viewModel.Dispose();
                }
            }
            catch (Exception ex)
            {
                await dialog.ShowMessageAsync(Strings.HistoryImport, string.Format(Strings.HistoryImportFailed, ex.Message));
            }
        }
        finally
        {
            session?.Dispose();
        }
    }
}
