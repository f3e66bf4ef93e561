namespace SyncClipboard.Core.Models;

/// <summary>An enum value with its localized text; lists of them fill the ComboBoxes of enum settings.</summary>
public class LocaleString<T>(T key, string shownString)
{
    public T Key { get; } = key;
    public string ShownString { get; } = shownString;

    public override string ToString() => ShownString;

    /// <summary>The item of <paramref name="list"/> for <paramref name="key"/>, or the first one.</summary>
    public static LocaleString<T> Match(IEnumerable<LocaleString<T>> list, T key)
        => list.FirstOrDefault(item => EqualityComparer<T>.Default.Equals(item.Key, key)) ?? list.First();
}
