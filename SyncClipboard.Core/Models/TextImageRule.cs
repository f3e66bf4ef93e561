namespace SyncClipboard.Core.Models;

/// <summary>What is taken when text and an image are copied together.</summary>
public enum TextImageRule
{
    Both,
    OnlyText,
    OnlyImage,
}
