/*
 * Lets the user pick which clipboard content kinds are taken, as a localized choice mapped to
 * SyncConfig.TextImageRule.
 */
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.ViewModels;

public class ClipboardAcquisitionRulesViewModel(ConfigManager configManager) : ConfigViewModel<SyncConfig>(configManager)
{
    /// <summary>
    /// Static and shared by every instance, so the selected value the getter returns is one of
    /// these same entries.
    /// </summary>
    public static IEnumerable<LocaleString<TextImageRule>> TextImageRules { get; } =
    [
        new(Models.TextImageRule.Both, Strings.TextAndImage),
        new(Models.TextImageRule.OnlyText, Strings.OnlyText),
        new(Models.TextImageRule.OnlyImage, Strings.OnlyImage),
    ];

    public LocaleString<TextImageRule> TextImageRule
    {
        // Maps the stored enum back to its labeled entry so the picker can show it as selected;
        // the setter keeps only the enum key.
        get => LocaleString<TextImageRule>.Match(TextImageRules, Config.TextImageRule);
        set => Set(c => c with { TextImageRule = value.Key });
    }
}
