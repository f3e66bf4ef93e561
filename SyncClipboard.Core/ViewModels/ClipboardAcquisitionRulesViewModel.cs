using CommunityToolkit.Mvvm.ComponentModel;
using SyncClipboard.Core.Models;

namespace SyncClipboard.Core.ViewModels;

public partial class ClipboardAcquisitionRulesViewModel : ObservableObject
{
    public static IEnumerable<LocaleString<TextImageRule>> TextImageRules { get; } =
    [
        new(Models.TextImageRule.Both, "Both"),
        new(Models.TextImageRule.OnlyText, "Only text"),
        new(Models.TextImageRule.OnlyImage, "Only image"),
    ];

    [ObservableProperty]
    public partial LocaleString<TextImageRule> TextImageRule { get; set; } = TextImageRules.First();
}
