/*
 * A headless Avalonia test that opens the app's main window and navigates to the About page. It
 * checks that the page shows AboutViewModel's version and lists every dependency, in order.
 * Clicking the last dependency opens a LicensePage whose text must equal that dependency's file in
 * the program's LICENSES folder.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.Views;

namespace SyncClipboard.Desktop.Tests;

public class AboutPageTests
{
    [AvaloniaFact]
    public void AboutPageShowsVersionAndDependenciesAndADependencyOpensItsLicence()
    {
        var window = App.Current.MainWindow;
        window.Show();
        window.NavigateTo(PageDefinition.About);
        var about = App.Current.Services.GetRequiredService<AboutViewModel>();
        // Lays out the page so its visual tree exists before it is searched.
        window.UpdateLayout();
        Assert.Contains(about.Version, window.GetVisualDescendants().OfType<TextBlock>().Select(text => text.Text));
        // The expander is opened and laid out again so its items appear in the visual tree.
        window.GetVisualDescendants().OfType<FASettingsExpander>().Single(e => e.Header as string == Strings.Dependencies).IsExpanded = true;
        window.UpdateLayout();

        // Only items with a string Tag are counted; their Content must match the dependency names
        // in order.
        var items = window.GetVisualDescendants().OfType<FASettingsExpanderItem>().Where(item => item.Tag is string).ToList();
        Assert.Equal(about.Dependencies.Select(dependency => dependency.Name), items.Select(item => item.Content));
        var last = about.Dependencies.Last();
        items[^1].RaiseEvent(new RoutedEventArgs(FASettingsExpanderItem.ClickEvent));
        // Runs the queued dispatcher work, so the licence page is open before it is looked up.
        Dispatcher.UIThread.RunJobs();

        var licence = (LicenseViewModel)window.GetVisualDescendants().OfType<LicensePage>().Single().DataContext!;
        Assert.Equal(File.ReadAllText(Path.Combine(Env.ProgramDirectory, "LICENSES", last.LicensePath)), licence.License);
    }
}
