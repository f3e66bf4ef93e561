using System.Buffers;
using System.Text;

namespace SyncClipboard.Shared.Utilities;

public enum HistoryTitleError
{
    TooLong,
    LineBreak,
    ControlCharacter,
    InvalidCharacter,
}

public class HistoryTitleValidationException(HistoryTitleError error)
    : ArgumentException($"The title is not valid: {error}.")
{
    public HistoryTitleError Error { get; } = error;
}

/// <summary>The rules of a history record's title.</summary>
public static class HistoryTitles
{
    public const int MaxLength = 256;

    /// <summary>
    /// Trims a title and returns it, or null when nothing is left. Throws
    /// <see cref="HistoryTitleValidationException"/> for a title longer than <see cref="MaxLength"/>, with a line break,
    /// a control character, a lone surrogate or a Unicode noncharacter.
    /// </summary>
    public static string? Normalize(string title)
    {
        title = title.Trim();
        if (title.Length > MaxLength)
            throw new HistoryTitleValidationException(HistoryTitleError.TooLong);
        for (int i = 0, used; i < title.Length; i += used)
        {
            if (Rune.DecodeFromUtf16(title.AsSpan(i), out var rune, out used) != OperationStatus.Done
                || (rune.Value & 0xFFFE) == 0xFFFE || rune.Value is >= 0xFDD0 and <= 0xFDEF)
                throw new HistoryTitleValidationException(HistoryTitleError.InvalidCharacter);
            if (rune.Value is '\r' or '\n' or 0x85 or 0x2028 or 0x2029)
                throw new HistoryTitleValidationException(HistoryTitleError.LineBreak);
            if (Rune.IsControl(rune))
                throw new HistoryTitleValidationException(HistoryTitleError.ControlCharacter);
        }
        return title.Length == 0 ? null : title;
    }
}
