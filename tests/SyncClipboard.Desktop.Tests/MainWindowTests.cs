/*
 * Walks every top-level page through the main window's menu navigation. It checks that each one
 * shows the view type named after the page.
 */
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Tests;

public class MainWindowTests
{
    [AvaloniaFact]
    public void EveryTopLevelPageOpensFromTheMenu()
    {
        var window = App.Current.MainWindow;
        window.Show();
        foreach (var page in PageDefinition.TopLevelPages)
        {
            window.NavigateTo(page);
            // The view type's name is the page name with "Page" added, so a page named SyncSetting
            // must show a SyncSettingPage.
            Assert.Equal($"{page.Name}Page", TestUi.Page.GetType().Name);
        }
        // Going from page to page in the menu keeps no way back.
        Assert.Equal(0, window.GetVisualDescendants().OfType<FAFrame>().Single().BackStackDepth);
    }
}
