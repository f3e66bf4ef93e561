using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.Views;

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
            var frame = window.GetVisualDescendants().OfType<FluentAvalonia.UI.Controls.FAFrame>().Single();
            Assert.Equal($"{page.Name}Page", frame.Content!.GetType().Name);
        }
    }
}
