using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Utilities.History;

namespace SyncClipboard.Core.ViewModels;

/// <summary>The tags of one history record: every known tag, checked when the record holds it.</summary>
public partial class HistoryTagEditorViewModel : ObservableObject
{
    private readonly HistoryManager _history;
    private readonly string _hash;

    public HistoryTagEditorViewModel(HistoryManager history, string hash)
    {
        _history = history;
        _hash = hash;
        var record = history.GetRecord(hash) ?? throw new ArgumentException("No history record has this hash.", nameof(hash));
        Title = record.Title ?? record.Text;
        Choices = [.. history.GetTags().Select(tag => new HistoryTagChoice(tag, record.Tags.Contains(tag)))];
    }

    /// <summary>The record's title, or its text when it has none.</summary>
    public string Title { get; }

    public ObservableCollection<HistoryTagChoice> Choices { get; }

    /// <summary>The name of a tag to add.</summary>
    [ObservableProperty]
    public partial string Search { get; set; } = "";

    [ObservableProperty]
    public partial string? Error { get; set; }

    public bool HasChanges => Choices.Any(c => c.IsChecked != c.WasChecked);

    /// <summary>Checks the tag named in <see cref="Search"/>, adding it when it is new.</summary>
    [RelayCommand]
    private void Add()
    {
        var name = Search.Trim();
        if (name.Length == 0)
            return;
        var choice = Choices.FirstOrDefault(c => c.Name == name);
        if (choice is null)
            Choices.Add(choice = new HistoryTagChoice(name, false));
        choice.IsChecked = true;
        Search = "";
    }

    /// <summary>Writes the checked tags to the record; an invalid tag throws <see cref="ArgumentException"/>.</summary>
    public Task SaveAsync()
    {
        List<string> tags = [.. Choices.Where(c => c.IsChecked).Select(c => c.Name)];
        return Task.Run(() => _history.SetTags(_hash, tags));
    }
}
