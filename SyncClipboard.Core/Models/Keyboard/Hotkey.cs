namespace SyncClipboard.Core.Models.Keyboard;

/// <summary>A set of keys pressed together; <see cref="Nothing"/> is no hotkey.</summary>
public record Hotkey
{
    public static readonly Hotkey Nothing = new();

    public Key[] Keys { get; init; } = [];

    public Hotkey() { }

    public Hotkey(params IEnumerable<Key> keys)
    {
        Keys = [.. keys.Distinct().Order()];
    }

    public virtual bool Equals(Hotkey? other) => other is not null && Keys.SequenceEqual(other.Keys);
    public override int GetHashCode() => Keys.Aggregate(0, (hash, key) => HashCode.Combine(hash, key));
    public override string ToString() => string.Join("+", Keys);
}
