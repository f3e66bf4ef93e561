using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Core.Interfaces;

public interface IMainWindow
{
    /// <summary>Opens a second-level page with its parameter.</summary>
    void NavigateToNextLevel(PageDefinition page, object? parameter);
    /// <summary>Goes back to the page the current one was opened from.</summary>
    void NavigateToLastLevel();
    /// <summary>Shows the window and brings it to the front.</summary>
    void Show();
}
