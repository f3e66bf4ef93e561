using Avalonia.Headless.XUnit;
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
            Assert.Equal($"{page.Name}Page", TestUi.Page.GetType().Name);
        }
    }
}
