using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.ViewModels;

/// <summary>
/// Edits one filter of the user config. Registered once per filter key (keyed services); the key is
/// the parameter SyncFilterSettingPage is opened with.
/// </summary>
public partial class SyncFilterSettingViewModel : ObservableObject
{
    public const string ClipboardOwnerFilter = nameof(ClipboardOwnerFilter);
    public const string TextFilter = nameof(TextFilter);
    public const string FileFilter = nameof(FileFilter);
    public const string EasyCopyImageFilter = nameof(EasyCopyImageFilter);

    public static IEnumerable<LocaleString<SyncFilterMode>> Modes { get; } =
    [
        new(SyncFilterMode.None, Strings.Off),
        new(SyncFilterMode.Exclude, Strings.SkipMatchingContent),
        new(SyncFilterMode.Include, Strings.OnlyMatchingContent),
    ];

    /// <summary>Opens SyncFilterSettingPage with the filter of <paramref name="key"/>.</summary>
    public static void Open(string key)
        => AppCore.Current.Services.GetRequiredService<IMainWindow>().NavigateToNextLevel(PageDefinition.SyncFilterSetting, key);

    private readonly ConfigManager _configManager;
    private readonly string _key;
    private readonly bool _canExcludeFromHistory;

    public SyncFilterSettingViewModel(ConfigManager configManager, string key, bool canExcludeFromHistory)
    {
        _configManager = configManager;
        _key = key;
        _canExcludeFromHistory = canExcludeFromHistory;
        Rules = [.. Filter.Rules.Select(rule => new FilterRuleEditor(rule, canExcludeFromHistory))];
    }

    private SyncFilter Filter => _configManager.GetConfig<FilterConfig>().Filters.GetValueOrDefault(_key) ?? new();

    private void Save(SyncFilter filter)
        => _configManager.Update<FilterConfig>(c => c with { Filters = new(c.Filters) { [_key] = filter } });

    public LocaleString<SyncFilterMode> FilterMode
    {
        get => LocaleString<SyncFilterMode>.Match(Modes, Filter.Mode);
        set
        {
            Save(Filter with { Mode = value.Key });
            OnPropertyChanged();
            OnPropertyChanged(nameof(Enabled));
        }
    }

    public bool Enabled => FilterMode.Key != SyncFilterMode.None;

    public ObservableCollection<FilterRuleEditor> Rules { get; }

    /// <summary>A separate editor for the dialog: a copy of <paramref name="source"/>, or a blank rule.</summary>
    public FilterRuleEditor CreateEditor(FilterRuleEditor? source)
        => new(source?.ToRule() ?? new FilterRule(), _canExcludeFromHistory);

    /// <summary>Adds <paramref name="edited"/>, or puts it in the place of <paramref name="original"/>; an invalid rule is not saved.</summary>
    public void SaveRule(FilterRuleEditor? original, FilterRuleEditor edited)
    {
        if (!edited.IsValid)
            return;
        if (original is null)
            Rules.Add(edited);
        else
            Rules[Rules.IndexOf(original)] = edited;
        SaveRules();
    }

    public void DeleteRule(FilterRuleEditor rule)
    {
        Rules.Remove(rule);
        SaveRules();
    }

    private void SaveRules() => Save(Filter with { Rules = [.. Rules.Select(rule => rule.ToRule())] });
}
