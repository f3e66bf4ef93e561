using CommunityToolkit.Mvvm.ComponentModel;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.ViewModels;

public partial class ClipboardAcquisitionRulesViewModel(ConfigManager configManager) : ObservableObject
{
    public static IEnumerable<LocaleString<TextImageRule>> TextImageRules { get; } =
    [
        new(Models.TextImageRule.Both, Strings.TextAndImage),
        new(Models.TextImageRule.OnlyText, Strings.OnlyText),
        new(Models.TextImageRule.OnlyImage, Strings.OnlyImage),
    ];

    public LocaleString<TextImageRule> TextImageRule
    {
        get => LocaleString<TextImageRule>.Match(TextImageRules, configManager.GetConfig<SyncConfig>().TextImageRule);
        set
        {
            configManager.Update<SyncConfig>(c => c with { TextImageRule = value.Key });
            OnPropertyChanged();
        }
    }
}
