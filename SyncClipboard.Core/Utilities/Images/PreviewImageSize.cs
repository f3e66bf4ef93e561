namespace SyncClipboard.Core.Utilities.Images;

/// <summary>The size, in device-independent pixels, a preview is shown at.</summary>
public readonly record struct PreviewImageSize(double Width, double Height)
{
    private const double ThumbnailWidth = 5120, ThumbnailHeight = 200, FullViewSide = 2048;

    /// <summary>
    /// Shows one image pixel per screen pixel, shrunk to fit the thumbnail or the full view;
    /// throws InvalidDataException when a side would be less than one pixel.
    /// </summary>
    public static PreviewImageSize Calculate(uint width, uint height, bool thumbnail, double scale)
    {
        double shownWidth = width / scale, shownHeight = height / scale;
        double fit = thumbnail
            ? Math.Min(ThumbnailWidth / shownWidth, ThumbnailHeight / shownHeight)
            : Math.Min(FullViewSide / shownWidth, FullViewSide / shownHeight);
        var size = new PreviewImageSize(shownWidth * Math.Min(1, fit), shownHeight * Math.Min(1, fit));
        if (!(size.Width >= 1 && size.Height >= 1))
            throw new InvalidDataException($"An image of {width}x{height} pixels cannot be shown.");
        return size;
    }
}
