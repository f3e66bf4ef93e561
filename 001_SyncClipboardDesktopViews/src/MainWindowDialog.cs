using Avalonia.Platform.Storage;
using SyncClipboard.Core.Interfaces;

namespace SyncClipboard.Desktop;

/// <summary>The main window's pickers, through Avalonia's storage provider.</summary>
public class MainWindowDialog : IMainWindowDialog
{
    public async Task<string?> PickFolderAsync(string title)
    {
        var folders = await App.Current.MainWindow.StorageProvider.OpenFolderPickerAsync(new FolderPickerOpenOptions { Title = title });
        return folders.FirstOrDefault()?.TryGetLocalPath();
    }
}
