namespace SyncClipboard.Core.Models.Keyboard;

/// <summary>A set of keys pressed together, modifiers first; <see cref="Nothing"/> is no hotkey.</summary>
public record Hotkey
{
    public static readonly Hotkey Nothing = new();

    public Key[] Keys { get; init => field = [.. value.Distinct().OrderBy(key => !IsModifier(key)).ThenBy(key => key)]; } = [];

    public Hotkey() { }

    public Hotkey(params IEnumerable<Key> keys)
    {
        Keys = [.. keys];
    }

    /// <summary>Ctrl, Shift, Alt and Win, either hand's.</summary>
    public static bool IsModifier(Key key) => key is >= Key.LeftCtrl and <= Key.RWin;

    public virtual bool Equals(Hotkey? other) => other is not null && Keys.SequenceEqual(other.Keys);
    public override int GetHashCode() => Keys.Aggregate(0, (hash, key) => HashCode.Combine(hash, key));
    public override string ToString() => string.Join("+", Keys);
}
