/*
 * Tests history titles and tags: title normalizing, renaming a tag on every record and in the
 * pinned tags, the tag picker and its keyboard, the tag editor, drag previews on the tag bar
 * settings, and keyboard moves across the tag bar. Each test builds its own container whose
 * history and config live in a fresh temporary folder, with records r0, r1 and so on tagged as
 * given.
 */
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models.Keyboard;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities.History;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Shared.Utilities;

namespace SyncClipboard.Core.Tests;

public class HistoryTagsTests
{
    // The program's container, its history and config kept in a folder of their own, with records tagged as given.
    private static IServiceProvider Services(params string[][] tagsOfRecords)
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var services = new ServiceCollection();
        AppCore.ConfigureServices(services);
        services.AddSingleton(new HistoryManager(Path.Combine(folder, "history")));
        // Both managers are registered after ConfigureServices, so these folder-local instances
        // are the ones resolved and no state is shared between tests.
        services.AddSingleton(new ConfigManager(Path.Combine(folder, "config.json")));
        var provider = services.BuildServiceProvider();
        for (var i = 0; i < tagsOfRecords.Length; i++)
            provider.GetRequiredService<HistoryManager>().AddOrUpdate(new HistoryRecord { Hash = $"r{i}", Text = $"text {i}", Tags = [.. tagsOfRecords[i]] });
        return provider;
    }

    [Fact]
    public void TitleIsTrimmedAndRefusedWhenTooLongOrHoldingALineBreakAControlOrAnInvalidCharacter()
    {
        Assert.Equal("Notes", HistoryTitles.Normalize("  Notes "));
        Assert.Null(HistoryTitles.Normalize("  "));
        // The emoji counts as two UTF-16 characters, so 254 + 2 = 256 is accepted and 257 is
        // refused as too long.
        Assert.Equal(256, HistoryTitles.Normalize(new string('a', 254) + "😀")!.Length);
        Assert.Equal(HistoryTitleError.TooLong, Assert.Throws<HistoryTitleValidationException>(() => HistoryTitles.Normalize(new string('a', 257))).Error);
        // A line break is reported apart from the other control characters: "\n" gives LineBreak,
        // while the tab below gives ControlCharacter.
        Assert.Equal(HistoryTitleError.LineBreak, Assert.Throws<HistoryTitleValidationException>(() => HistoryTitles.Normalize("a\nb")).Error);
        Assert.Equal(HistoryTitleError.ControlCharacter, Assert.Throws<HistoryTitleValidationException>(() => HistoryTitles.Normalize("a\tb")).Error);
        // A lone high surrogate is not a valid character on its own.
        Assert.Equal(HistoryTitleError.InvalidCharacter, Assert.Throws<HistoryTitleValidationException>(() => HistoryTitles.Normalize("a\uD800b")).Error);
    }

    [Fact]
    public async Task RenameRefusesAnEmptyOrUsedNameAndRenamesOnEveryRecordAndInThePinnedTags()
    {
        var services = Services(["work", "home"], ["work"]);
        services.GetRequiredService<ConfigManager>().SetConfig(new HistoryTagBarConfig { PinnedTags = ["work"] });
        var rename = ActivatorUtilities.CreateInstance<HistoryTagRenameViewModel>(services, "work");

        // A blank name and the name of another existing tag are both refused, and the refusals
        // leave the records untouched.
        rename.NewName = " ";
        Assert.False(await rename.SaveAsync());
        Assert.Equal(Strings.HistoryTagRenameEmpty, rename.Message);
        rename.NewName = "home";
        Assert.False(await rename.SaveAsync());
        Assert.Equal(string.Format(Strings.HistoryTagRenameExists, "home"), rename.Message);

        rename.NewName = " job ";
        Assert.True(await rename.SaveAsync());
        var history = services.GetRequiredService<HistoryManager>();
        // The new name is trimmed to "job" and takes the old tag's place, so r0 keeps its tag
        // order.
        Assert.Equal(["job", "home"], history.GetRecord("r0")!.Tags);
        Assert.Equal(["job"], history.GetRecord("r1")!.Tags);
        Assert.Equal(["job"], services.GetRequiredService<ConfigManager>().GetConfig<HistoryTagBarConfig>().PinnedTags);
    }

    [Fact]
    public async Task PickerSuggestsANewTagThatTheKeyboardAddsAndRefusesAnInvalidName()
    {
        var services = Services([], ["work"]);
        var picker = ActivatorUtilities.CreateInstance<HistoryTagPickerViewModel>(services, "r0");
        var keyboard = new HistoryTagPickerKeyboard(picker);

        picker.Search = "wo";
        // An existing tag containing the search comes first, and the typed text is offered last as
        // a new tag.
        Assert.Equal(["work", "wo"], picker.Suggestions.Select(s => s.Name));
        Assert.True(picker.Suggestions[1].IsNew);
        Assert.True(keyboard.TryHandleKeyDown(Key.Down, false, false, out _));
        Assert.True(picker.Suggestions[1].IsCurrent);
        // Letter keys are not handled, so typing still reaches the search box.
        Assert.False(keyboard.TryHandleKeyDown(Key.A, false, false, out _));
        // Enter hands back the tag assignment as a task through the out parameter, and the
        // matching Enter key-up is handled too.
        Assert.True(keyboard.TryHandleKeyDown(Key.Enter, false, false, out var handling));
        await handling;
        Assert.True(keyboard.HandleKeyUp(Key.Enter));

        Assert.Equal(["wo"], services.GetRequiredService<HistoryManager>().GetRecord("r0")!.Tags);
        Assert.Equal("wo", picker.SelectedSuggestion!.Name);
        // Once assigned, "wo" is an existing tag and stays selected.
        Assert.True(picker.SelectedSuggestion.IsAssigned && !picker.SelectedSuggestion.IsNew);

        picker.Search = "a\tb";
        Assert.Equal(Strings.HistoryTagsInvalid, picker.ValidationMessage);
        // An invalid search shows the message and offers no suggestions at all.
        Assert.True(picker.HasNoSuggestions);
    }

    [Fact]
    public async Task EditorWritesTheCheckedTagsAndRefusesAnInvalidOne()
    {
        var services = Services(["work"], ["home"]);
        var editor = ActivatorUtilities.CreateInstance<HistoryTagEditorViewModel>(services, "r0");
        // The choices are all known tags sorted by name, checked where r0 has them.
        Assert.Equal([("home", false), ("work", true)], editor.Choices.Select(c => (c.Name, c.IsChecked)));

        editor.Choices.Single(c => c.Name == "home").IsChecked = true;
        Assert.True(editor.HasChanges);
        editor.Search = "bad\nname";
        editor.AddCommand.Execute(null);
        // An invalid name can be added as a choice, but saving refuses it with an
        // ArgumentException.
        await Assert.ThrowsAnyAsync<ArgumentException>(editor.SaveAsync);

        editor.Choices.Single(c => c.Name == "bad\nname").IsChecked = false;
        editor.Choices.Single(c => c.Name == "work").IsChecked = false;
        // With the invalid choice unchecked, saving succeeds and r0 keeps only the checked tag.
        await editor.SaveAsync();
        Assert.Equal(["home"], services.GetRequiredService<HistoryManager>().GetRecord("r0")!.Tags);
    }

    [Fact]
    public async Task DragPreviewLeavesTheModelAloneUntilCommitThenPinsAtTheIndex()
    {
        var services = Services(["a", "b", "c", "d"]);
        services.GetRequiredService<ConfigManager>().SetConfig(new HistoryTagBarConfig { PinnedTags = ["c", "a"] });
        var model = services.GetRequiredService<HistoryTagBarSettingsViewModel>();
        var d = model.UnpinnedTags.Single(item => item.Name == "d");

        var preview = new HistoryTagBarDragPreview(model, d);
        // The first preview already places d at index 1, so repeating the same index must not
        // touch the preview collection.
        preview.PreviewPinned(1);
        var changes = 0;
        preview.PinnedTags.CollectionChanged += (_, _) => changes++;
        preview.PreviewPinned(1);
        Assert.Equal(0, changes);
        Assert.Equal(["c", "d", "a"], preview.PinnedTags.Select(item => item.Name));
        Assert.Equal(["c", "a"], model.PinnedTags.Select(item => item.Name));
        preview.ClearTarget();
        // Committing after ClearTarget applies nothing, so the model has no changes.
        preview.Commit();
        Assert.False(model.HasChanges);

        preview.PreviewPinned(1);
        preview.Commit();
        Assert.Equal(["c", "d", "a"], model.PinnedTags.Select(item => item.Name));
        Assert.Equal(["b"], model.UnpinnedTags.Select(item => item.Name));
        Assert.True(d.IsPinned && model.HasChanges);

        model.PinnedTags[0].IsPinned = false;
        // The unpinned c returns to the unpinned list, which stays in name order.
        Assert.Equal(["b", "c"], model.UnpinnedTags.Select(item => item.Name));
        await model.SaveAsync();
        model.AcceptChanges();
        Assert.False(model.HasChanges);
        // Resolving the view model again reads the saved pinned tags from config.
        Assert.Equal(["d", "a"], services.GetRequiredService<HistoryTagBarSettingsViewModel>().PinnedTags.Select(item => item.Name));
    }

    [Fact]
    public void TagNavigationSelectsTheNextTagOrTheNearestInTheAdjacentRow()
    {
        var history = Services().GetRequiredService<HistoryViewModel>();
        HistoryTagFilter[] tags = [new("a"), new("b"), new("c"), new("d"), new("e")];
        // Row 0: a [0,40) b [40,140); row 30: c [0,60) d [60,100) e [100,200).
        (HistoryTagFilter, double, double, double)[] slots =
            [(tags[0], 0, 0, 40), (tags[1], 40, 0, 100), (tags[2], 0, 30, 60), (tags[3], 60, 30, 40), (tags[4], 100, 30, 100)];

        // With nothing selected the first tag is selected, and the next call moves on to b.
        Assert.Same(tags[0], history.SelectAdjacentTag(tags, true));
        Assert.Same(tags[1], history.SelectAdjacentTag(tags, true));
        // From b, moving to the next row selects d, and d is then the only selected tag.
        Assert.Same(tags[3], history.SelectTagInAdjacentRow(slots, true));
        Assert.Equal([false, false, false, true, false], tags.Select(tag => tag.IsSelected));
        // There is no row below d, so the call returns null, while moving back up from d returns
        // b.
        Assert.Null(history.SelectTagInAdjacentRow(slots, true));
        Assert.Same(tags[1], history.SelectTagInAdjacentRow(slots, false));
    }
}
