using SyncClipboard.Shared.Utilities;

namespace SyncClipboard.Core.Utilities.History;

/// <summary>The tags of the history records.</summary>
public partial class HistoryManager
{
    /// <summary>The order in which tags are listed.</summary>
    public static readonly StringComparer TagOrder = StringComparer.CurrentCultureIgnoreCase;

    /// <summary>
    /// Trims a tag name and returns it. A tag follows the rules of a record title and is not empty; an invalid name
    /// throws <see cref="ArgumentException"/>.
    /// </summary>
    public static string NormalizeTag(string name) =>
        HistoryTitles.Normalize(name) ?? throw new ArgumentException("A tag name can't be empty.", nameof(name));

    /// <summary>Every tag that a record holds, in <see cref="TagOrder"/>.</summary>
    public IReadOnlyList<string> GetTags()
    {
        lock (_lock)
            return [.. Records.SelectMany(r => r.Tags).Distinct().Order(TagOrder)];
    }

    /// <summary>Sets the tags of the record with the hash; an invalid name throws <see cref="ArgumentException"/>.</summary>
    public void SetTags(string hash, IEnumerable<string> tags)
    {
        List<string> names = [.. tags.Select(NormalizeTag).Distinct()];
        lock (_lock)
        {
            Records.First(r => r.Hash == hash).Tags = names;
            Save();
        }
    }

    /// <summary>Renames a tag on every record that holds it.</summary>
    public void RenameTag(string oldName, string newName)
    {
        lock (_lock)
        {
            foreach (var record in Records.Where(r => r.Tags.Contains(oldName)))
                record.Tags = [.. record.Tags.Select(t => t == oldName ? newName : t).Distinct()];
            Save();
        }
    }
}
