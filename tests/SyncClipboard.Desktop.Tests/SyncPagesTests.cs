/*
 * Tests the subpages opened from the sync settings page and the config values those pages write.
 * The numeric box for the maximum file size writes its value straight into SyncConfig. Clearing
 * the box and then leaving it keeps the old value. Each filter command must open the filter page
 * bound to the keyed SyncFilterSettingViewModel for its filter, so the test asks the container for
 * the same keyed instance.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.Views;

namespace SyncClipboard.Desktop.Tests;

public class SyncPagesTests
{
    [AvaloniaFact]
    public void CommandsOpenTheirPagesAndFiltersAndNumbersReachTheConfig()
    {
        var window = App.Current.MainWindow;
        window.Show();
        var services = App.Current.Services;
        var sync = services.GetRequiredService<SyncSettingViewModel>();

        window.NavigateTo(PageDefinition.SyncSetting);
        sync.ClipboardAcquisitionRuleCommand.Execute(null);
        Assert.IsType<ClipboardAcquisitionRulesPage>(TestUi.Page);

        // Each command is run from the sync settings page, so the test navigates back there before
        // running the next one.
        window.NavigateTo(PageDefinition.SyncSetting);
        sync.ContentControlCommand.Execute(null);
        // Forces layout, so the page's template and its NumericUpDown exist before the visual tree
        // is searched.
        window.UpdateLayout();
        var numbers = TestUi.Page.GetVisualDescendants().OfType<NumericUpDown>().Single();
        numbers.Value = 123;
        Assert.Equal(123, services.GetRequiredService<ConfigManager>().GetConfig<SyncConfig>().MaxFileSizeMB);
        // A cleared box that is left keeps the setting as it was and shows it again.
        var text = numbers.GetVisualDescendants().OfType<TextBox>().Single();
        text.Focus();
        text.Text = "";
        // Moving focus to a toggle leaves the cleared text box. The jobs run next let the box
        // handle losing focus.
        TestUi.Page.GetVisualDescendants().OfType<ToggleSwitch>().First().Focus();
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        Assert.Equal(123, numbers.Value);
        Assert.False(DataValidationErrors.GetHasErrors(numbers));
        Assert.Equal(123, services.GetRequiredService<ConfigManager>().GetConfig<SyncConfig>().MaxFileSizeMB);

        (Action Open, string Key)[] filters =
        [
            (() => sync.SetTextSyncFilterCommand.Execute(null), SyncFilterSettingViewModel.TextFilter),
            (() => sync.SetFileSyncFilterCommand.Execute(null), SyncFilterSettingViewModel.FileFilter),
            (() => sync.ClipboardOwnerFilterCommand.Execute(null), SyncFilterSettingViewModel.ClipboardOwnerFilter),
            (() => services.GetRequiredService<CliboardAssistantViewModel>().OpenEasyCopyImageFilterCommand.Execute(null), SyncFilterSettingViewModel.EasyCopyImageFilter),
        ];
        // Each entry pairs the command that opens a filter page with the key of that filter's view
        // model. The easy copy image filter is opened from the clipboard assistant view model
        // rather than from the sync view model.
        foreach (var (open, key) in filters)
        {
            open();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            // Assert.Same checks for the very instance registered under the key, so the page edits
            // that filter's shared view model and not a copy.
            Assert.Same(services.GetRequiredKeyedService<SyncFilterSettingViewModel>(key), Assert.IsType<SyncFilterSettingPage>(TestUi.Page).DataContext);
        }
    }
}
