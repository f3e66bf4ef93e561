using CommunityToolkit.Mvvm.ComponentModel;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities.History;

namespace SyncClipboard.Core.ViewModels;

/// <summary>Renames a tag on every history record, and in the pinned tags of the tag bar.</summary>
public partial class HistoryTagRenameViewModel(HistoryManager history, ConfigManager config, string tag) : ObservableObject
{
    private readonly string _tag = tag;

    public string NewName { get; set; } = tag;

    /// <summary>Why the last save was refused.</summary>
    [ObservableProperty]
    public partial string Message { get; private set; } = "";

    /// <summary>Renames the tag and returns true, or returns false with <see cref="Message"/> saying why not.</summary>
    public async Task<bool> SaveAsync()
    {
        string name;
        try
        {
            name = HistoryManager.NormalizeTag(NewName);
        }
        catch (ArgumentException)
        {
            Message = string.IsNullOrWhiteSpace(NewName) ? Strings.HistoryTagRenameEmpty : Strings.HistoryTagsInvalid;
            return false;
        }
        if (name == _tag)
            return true;
        if (history.GetTags().Contains(name))
        {
            Message = string.Format(Strings.HistoryTagRenameExists, name);
            return false;
        }
        await Task.Run(() =>
        {
            history.RenameTag(_tag, name);
            config.Update<HistoryTagBarConfig>(c => c with { PinnedTags = [.. c.PinnedTags.Select(t => t == _tag ? name : t)] });
        });
        return true;
    }
}
