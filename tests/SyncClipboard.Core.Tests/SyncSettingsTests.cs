/*
 * Checks that the sync, filter and clipboard assistant settings pages persist. Each test builds a
 * container with Start, changes the view models, and disposes it. It then builds a second
 * container on the same file to play a restart, and reads the values back through ConfigManager
 * and fresh view models. The filter tests use four keyed SyncFilterSettingViewModel instances and
 * check that rules saved in one never show up in another.
 */
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Core.Tests;

public class SyncSettingsTests
{
    /// <summary>
    /// A field, so every test instance, and so every test, gets its own config file.
    /// </summary>
    private readonly string _configFile = Path.Combine(Directory.CreateTempSubdirectory().FullName, "config.json");

    /// <summary>The program's container, with its own config file; a second one is a restart.</summary>
    private ServiceProvider Start()
    {
        var services = new ServiceCollection();
        AppCore.ConfigureServices(services);
        // Added after ConfigureServices, so this manager is the one resolved.
        services.AddSingleton(new ConfigManager(_configFile));
        return services.BuildServiceProvider();
    }

    [Fact]
    public void SwitchesAndNumbersOfTheSyncAndAssistantPagesSurviveARestart()
    {
        // The first provider is disposed before the second is built, so the second sees only what
        // reached the file.
        using (var first = Start())
        {
            var sync = first.GetRequiredService<SyncSettingViewModel>();
            sync.SyncEnabled = false;
            sync.SyncQueryIntervalSec = 7;
            sync.DownloadRetryTimes = 9;
            sync.SyncTimeoutSec = 42;
            // Chained assignments set both notification switches to true.
            sync.SendNotificationAfterManuallyUpload = sync.SendNotificationAfterUpdateLocalClipboard = true;
            sync.IgnoreExcludeForSyncSuggestion = true;
            sync.NotifyFileSyncProgress = false;
            sync.DownloadEnable = sync.UploadEnable = sync.TextEnable = sync.ImageEnable = false;
            sync.SingleFileEnable = sync.MultiFileEnable = false;
            sync.DoNotUploadWhenCut = true;
            sync.MaxFileSize = 12.5;
            var rules = first.GetRequiredService<ClipboardAcquisitionRulesViewModel>();
            // The last rule in the list is stored as TextImageRule.OnlyImage.
            rules.TextImageRule = ClipboardAcquisitionRulesViewModel.TextImageRules.Last();
            var assistant = first.GetRequiredService<CliboardAssistantViewModel>();
            assistant.EasyCopyImageSwitchOn = assistant.DownloadWebImage = assistant.ConvertSwitchOn = true;
        }

        using var second = Start();
        var config = second.GetRequiredService<ConfigManager>().GetConfig<SyncConfig>();
        // The view model names differ from the stored ones (SyncQueryIntervalSec is
        // QueryIntervalSec, SendNotificationAfterUpdateLocalClipboard is NotifyOnDownloaded).
        // Comparing a whole SyncConfig means every field not set above must have kept its default.
        Assert.Equal(new SyncConfig
        {
            SyncEnabled = false, QueryIntervalSec = 7, RetryTimes = 9, TimeoutSec = 42,
            NotifyOnManualUpload = true, NotifyOnDownloaded = true, IgnoreExcludeForSyncSuggestion = true,
            NotifyFileSyncProgress = false, DownloadEnabled = false, UploadEnabled = false, TextEnabled = false,
            ImageEnabled = false, SingleFileEnabled = false, MultiFileEnabled = false, DoNotUploadWhenCut = true,
            MaxFileSizeMB = 12.5, TextImageRule = TextImageRule.OnlyImage,
        }, config);
        var sync2 = second.GetRequiredService<SyncSettingViewModel>();
        Assert.Equal(42, sync2.SyncTimeoutSec);
        Assert.False(sync2.AutoDownloadClipboardOnConnect);
        // Same, not Equal: the restored selection is the very entry of the static list, so the
        // page picks an existing item.
        Assert.Same(ClipboardAcquisitionRulesViewModel.TextImageRules.Last(), second.GetRequiredService<ClipboardAcquisitionRulesViewModel>().TextImageRule);
        Assert.True(second.GetRequiredService<CliboardAssistantViewModel>().ConvertSwitchOn);
    }

    [Fact]
    public void RulesAddedEditedAndDeletedStayOnTheirOwnFilter()
    {
        using (var first = Start())
        {
            var text = first.GetRequiredKeyedService<SyncFilterSettingViewModel>(SyncFilterSettingViewModel.TextFilter);
            var owner = first.GetRequiredKeyedService<SyncFilterSettingViewModel>(SyncFilterSettingViewModel.ClipboardOwnerFilter);
            // Switching the text filter to the last mode is what makes it Enabled after the
            // restart; the owner filter, left at its mode, stays disabled even though it has
            // rules.
            text.FilterMode = SyncFilterSettingViewModel.Modes.Last();
            Add(text, "secret");
            Add(owner, "keepassxc");
            Add(owner, "*.tmp");

            // The editor is a copy: changing its pattern leaves the saved rule as it was until
            // SaveRule.
            var copy = text.CreateEditor(text.Rules[0]);
            copy.Pattern = "cancelled";
            Assert.Equal("secret", text.Rules[0].Pattern);
            copy.ExcludeFromHistory = true;
            // Passing the existing rule replaces it in place; Add passes null to append instead.
            text.SaveRule(text.Rules[0], copy);
            // Removes "keepassxc", the first owner rule, leaving only "*.tmp".
            owner.DeleteRule(owner.Rules[0]);
        }

        using var second = Start();
        var textAfter = second.GetRequiredKeyedService<SyncFilterSettingViewModel>(SyncFilterSettingViewModel.TextFilter);
        Assert.True(textAfter.Enabled);
        // ExcludeFromHistory set on the editor reads back as ShowHistoryExclusion on the saved
        // rule.
        Assert.Equal(("cancelled", true), (textAfter.Rules.Single().Pattern, textAfter.Rules.Single().ShowHistoryExclusion));
        var ownerAfter = second.GetRequiredKeyedService<SyncFilterSettingViewModel>(SyncFilterSettingViewModel.ClipboardOwnerFilter);
        Assert.False(ownerAfter.Enabled);
        Assert.Equal("*.tmp", ownerAfter.Rules.Single().Pattern);
        // The file filter got none of the rules saved on the other filters.
        Assert.Empty(second.GetRequiredKeyedService<SyncFilterSettingViewModel>(SyncFilterSettingViewModel.FileFilter).Rules);
        var easyCopy = second.GetRequiredKeyedService<SyncFilterSettingViewModel>(SyncFilterSettingViewModel.EasyCopyImageFilter);
        // The easy-copy image filter's editor does not offer exclusion from history.
        Assert.False(easyCopy.CreateEditor(null).CanExcludeFromHistory);
    }

    /// <summary>
    /// A null existing rule makes SaveRule add a new one.
    /// </summary>
    private static void Add(SyncFilterSettingViewModel filter, string pattern)
    {
        var editor = filter.CreateEditor(null);
        editor.Pattern = pattern;
        filter.SaveRule(null, editor);
    }

    [Fact]
    public void RegularExpressionThatDoesNotParseShowsItsErrorAndIsNotSaved()
    {
        using var provider = Start();
        var filter = provider.GetRequiredKeyedService<SyncFilterSettingViewModel>(SyncFilterSettingViewModel.FileFilter);
        var editor = filter.CreateEditor(null);
        editor.Pattern = "a(b";
        // Under the default match mode the unbalanced parenthesis is accepted; only
        // regular-expression mode parses the pattern.
        Assert.True(editor.IsValid);

        editor.MatchMode = editor.MatchModes.Single(mode => mode.Key == FilterMatchMode.RegularExpression);
        Assert.False(editor.IsValid);
        Assert.NotNull(editor.ValidationError);
        // SaveRule adds nothing while the editor is invalid.
        filter.SaveRule(null, editor);
        Assert.Empty(filter.Rules);

        // Balancing the parenthesis clears the error with no other call.
        editor.Pattern = "a(b)";
        Assert.Null(editor.ValidationError);
        filter.SaveRule(null, editor);
        Assert.Single(filter.Rules);
    }
}
