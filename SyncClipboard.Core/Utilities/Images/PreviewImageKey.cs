namespace SyncClipboard.Core.Utilities.Images;

/// <summary>
/// One version of an image file (full path, length, last write time) with the sizes it is decoded for:
/// the box the preview fits into at the display scale, and the longest side the decoder may produce.
/// </summary>
public sealed record PreviewImageKey(
    string Path,
    long Length,
    DateTime LastWriteTimeUtc,
    uint BoxWidth,
    uint BoxHeight,
    double Scale,
    uint MaxDecodedSide,
    bool SizeOnly,
    bool Thumbnail)
{
    /// <summary>Reads the file's version; throws FileNotFoundException or DirectoryNotFoundException when it is missing.</summary>
    public static PreviewImageKey Create(
        string path, uint boxWidth, uint boxHeight, double scale, uint maxDecodedSide, bool sizeOnly, bool thumbnail)
    {
        var file = new FileInfo(System.IO.Path.GetFullPath(path));
        return new(file.FullName, file.Length, file.LastWriteTimeUtc, boxWidth, boxHeight, scale, maxDecodedSide, sizeOnly, thumbnail);
    }

    /// <summary>True when this key is of the same file as <paramref name="other"/>, written before it.</summary>
    public bool IsOlderVersionOf(PreviewImageKey other) => Path == other.Path && LastWriteTimeUtc < other.LastWriteTimeUtc;
}
