/*
 * Holds one filter rule while it is edited, with its match mode picked from a localized list.
 * Changing the pattern or mode raises ValidationError and IsValid again so the dialog can refuse
 * an unusable pattern. ToRule turns the edited values back into a FilterRule.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;
using System.Text.RegularExpressions;

namespace SyncClipboard.Core.ViewModels;

/// <summary>A rule of a filter as listed and as edited in the rule dialog.</summary>
public partial class FilterRuleEditor : ObservableObject
{
    /// <summary>
    /// One static list shared by all editors, so the MatchMode value is always one of these
    /// entries.
    /// </summary>
    private static readonly IEnumerable<LocaleString<FilterMatchMode>> AllMatchModes =
    [
        new(FilterMatchMode.Wildcard, Strings.Wildcard),
        new(FilterMatchMode.RegularExpression, Strings.RegularExpression),
    ];

    /// <summary>
    /// canExcludeFromHistory comes from the filter the rule belongs to. It is the only thing
    /// deciding whether history exclusion can be kept.
    /// </summary>
    public FilterRuleEditor(FilterRule rule, bool canExcludeFromHistory)
    {
        Pattern = rule.Pattern;
        MatchMode = LocaleString<FilterMatchMode>.Match(AllMatchModes, rule.MatchMode);
        ExcludeFromHistory = rule.ExcludeFromHistory;
        CanExcludeFromHistory = canExcludeFromHistory;
    }

    public IEnumerable<LocaleString<FilterMatchMode>> MatchModes => AllMatchModes;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ValidationError), nameof(IsValid))]
    public partial string Pattern { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ValidationError), nameof(IsValid))]
    public partial LocaleString<FilterMatchMode> MatchMode { get; set; }

    [ObservableProperty]
    public partial bool ExcludeFromHistory { get; set; }

    public bool CanExcludeFromHistory { get; }
    /// <summary>
    /// History exclusion counts only where the filter allows it; a rule loaded with
    /// ExcludeFromHistory true keeps it only if CanExcludeFromHistory is also true.
    /// </summary>
    public bool ShowHistoryExclusion => CanExcludeFromHistory && ExcludeFromHistory;

    /// <summary>Why the pattern can't be used, or null when it can.</summary>
    public string? ValidationError
    {
        get
        {
            // Wildcard patterns are never refused.
            if (MatchMode.Key != FilterMatchMode.RegularExpression)
                return null;
            try
            {
                // The regex is built only to test the syntax and is thrown away; it is rebuilt on
                // every read.
                _ = new Regex(Pattern);
                return null;
            }
            catch (ArgumentException e)
            {
                // The parser's own message is shown, for example for an unclosed group like "(ab".
                return e.Message;
            }
        }
    }

    public bool IsValid => ValidationError is null;

    /// <summary>
    /// ExcludeFromHistory is saved from ShowHistoryExclusion, so with CanExcludeFromHistory false
    /// it is always saved as false.
    /// </summary>
    public FilterRule ToRule() => new()
    {
        Pattern = Pattern,
        MatchMode = MatchMode.Key,
        ExcludeFromHistory = ShowHistoryExclusion,
    };
}
