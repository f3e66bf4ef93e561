/*
 * Tests that the system settings page applies a chosen theme to the application at once, and that
 * a setting on the advanced page is stored. Both are driven through the controls found in the
 * visual tree, so the bindings between view and view model are exercised too.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Styling;
using Avalonia.Threading;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Tests;

public class SystemSettingPageTests
{
    [AvaloniaFact]
    public void ThemeChosenOnThePageAppliesAtOnceAndAdvancedSettingsAreStored()
    {
        var window = App.Current.MainWindow;
        window.Show();
        window.NavigateTo(PageDefinition.SystemSetting);
        Dispatcher.UIThread.RunJobs();
        // The theme box is the one ComboBox whose items are the view model's static Themes list.
        var theme = TestUi.Page.GetVisualDescendants().OfType<ComboBox>().Single(c => c.ItemsSource == SystemSettingViewModel.Themes);
        theme.SelectedItem = SystemSettingViewModel.Themes.Single(t => t.Key == ThemeType.Dark);
        Assert.Equal(ThemeVariant.Dark, App.Current.RequestedThemeVariant);
        theme.SelectedItem = SystemSettingViewModel.Themes.Single(t => t.Key == ThemeType.System);
        // Choosing the system theme sets the requested variant back to Default, which lets the
        // platform decide.
        Assert.Equal(ThemeVariant.Default, App.Current.RequestedThemeVariant);

        ((SystemSettingViewModel)TestUi.Page.DataContext!).OpenAdvancedSettingsCommand.Execute(null);
        Dispatcher.UIThread.RunJobs();
        var advanced = Assert.IsType<SyncClipboard.Desktop.Views.AdvancedSettingPage>(TestUi.Page);
        // The last number box on the advanced page is expected to be the history image load
        // concurrency. Setting it to 3 must reach AdvancedConfig.
        advanced.GetVisualDescendants().OfType<FANumberBox>().Last().Value = 3;
        Assert.Equal(3, App.Current.Services.GetRequiredService<ConfigManager>().GetConfig<AdvancedConfig>().HistoryImageLoadConcurrency);
    }
}
