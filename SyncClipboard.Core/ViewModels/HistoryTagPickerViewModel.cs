/*
 * Edits the tags of the one history record named by hash. Refresh rebuilds the suggestion list
 * from all known tags that contain the trimmed search, marks the ones the record has, and adds a
 * new-tag entry when the text matches no known tag. It runs on creation, on each search change and
 * after each toggle. The keyboard cursor is SelectedSuggestion, mirrored into each suggestion's
 * IsCurrent flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Utilities.History;

namespace SyncClipboard.Core.ViewModels;

/// <summary>Adds tags to one history record and removes them: the known tags matching the search, and a new one.</summary>
public partial class HistoryTagPickerViewModel : ObservableObject
{
    private readonly HistoryManager _history;
    private readonly string _hash;

    public HistoryTagPickerViewModel(HistoryManager history, string hash)
    {
        _history = history;
        _hash = hash;
        Refresh();
    }

    [ObservableProperty]
    public partial string Search { get; set; } = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasValidationMessage))]
    public partial string ValidationMessage { get; private set; } = "";

    public bool HasValidationMessage => ValidationMessage.Length > 0;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasNoSuggestions))]
    public partial HistoryTagSuggestion[] Suggestions { get; private set; } = [];

    public bool HasNoSuggestions => Suggestions.Length == 0;

    /// <summary>The suggestion under the keyboard cursor.</summary>
    [ObservableProperty]
    public partial HistoryTagSuggestion? SelectedSuggestion { get; set; }

    partial void OnSearchChanged(string value) => Refresh();

    partial void OnSelectedSuggestionChanged(HistoryTagSuggestion? oldValue, HistoryTagSuggestion? newValue)
    {
        // Only the old and new suggestions are touched, so at most one suggestion shows as
        // current.
        oldValue?.IsCurrent = false;
        newValue?.IsCurrent = true;
    }

    /// <summary>Moves the keyboard cursor by <paramref name="step"/> suggestions, staying within the list.</summary>
    public void MoveSelection(int step)
    {
        if (Suggestions.Length == 0)
            return;
        var index = Array.IndexOf(Suggestions, SelectedSuggestion);
        // With no valid selection, a forward step picks the first suggestion and a backward one
        // the last; otherwise it clamps. For example, with 3 suggestions at index 2, step +1 stays
        // at 2.
        SelectedSuggestion = Suggestions[index < 0 ? (step > 0 ? 0 : ^1) : Math.Clamp(index + step, 0, Suggestions.Length - 1)];
    }

    /// <summary>Removes the tag from the record when it holds it, otherwise adds it.</summary>
    public async Task ToggleAsync(string name)
    {
        // Assumes the record still exists; a record removed since the picker opened makes this
        // throw.
        var tags = _history.GetRecord(_hash)!.Tags;
        // A fresh list is built and sent whole to SetTags; the record's own list is not edited in
        // place.
        List<string> changed = [.. tags.Contains(name) ? tags.Where(t => t != name) : tags.Append(name)];
        await Task.Run(() => _history.SetTags(_hash, changed));
        Refresh();
    }

    private void Refresh()
    {
        // A missing record gives an empty set, so every tag shows as unassigned.
        var assigned = _history.GetRecord(_hash)?.Tags ?? [];
        var search = Search.Trim();
        // Matching ignores case, so "wo" finds "Work".
        List<HistoryTagSuggestion> suggestions = [.. _history.GetTags()
            .Where(tag => tag.Contains(search, StringComparison.CurrentCultureIgnoreCase))
            .Select(tag => new HistoryTagSuggestion(tag, assigned.Contains(tag), false))];
        ValidationMessage = "";
        // The exact-name check is case-sensitive, so "work" with only "Work" known still offers a
        // new tag, as NormalizeTag returns it.
        if (search.Length > 0 && suggestions.All(s => s.Name != search))
        {
            try
            {
                suggestions.Add(new HistoryTagSuggestion(HistoryManager.NormalizeTag(search), false, true));
            }
            catch (ArgumentException)
            {
                // A name NormalizeTag refuses gets a message instead of a new-tag entry.
                ValidationMessage = Strings.HistoryTagsInvalid;
            }
        }
        // Suggestions are new objects after each rebuild, so the selection is carried over by
        // name.
        var selected = SelectedSuggestion?.Name;
        Suggestions = [.. suggestions];
        // If the old name is gone, the first match is picked while searching and nothing when the
        // search is empty.
        SelectedSuggestion = suggestions.Find(s => s.Name == selected) ?? (search.Length > 0 ? suggestions.FirstOrDefault() : null);
    }
}
