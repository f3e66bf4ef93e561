/*
 * Attached properties let XAML give an Image a file path and a thumbnail flag, and each Image gets
 * a hidden per-image State that loads the preview. Changes to either property, Loaded/Unloaded,
 * Visibility or container recycling all call State.Update. Update tears down the previous request
 * and bitmap, reapplies any remembered native size, then starts LoadAsync. LoadAsync fetches a
 * decoded image from a preview cache and keeps the lease for as long as the bitmap is shown.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using SyncClipboard.Core;
using SyncClipboard.Core.Utilities.Images;
using SyncClipboard.WinUI3.Utilities;

namespace SyncClipboard.WinUI3.Controls;

public static class PreviewImageLoader
{
    /// <summary>
    /// A change to this property, or to IsThumbnail, calls OnOptionsChanged, which restarts the
    /// load for that image.
    /// </summary>
    public static readonly DependencyProperty FilePathProperty =
        DependencyProperty.RegisterAttached(
            "FilePath",
            typeof(string),
            typeof(PreviewImageLoader),
            new PropertyMetadata(null, OnOptionsChanged));

    public static readonly DependencyProperty IsThumbnailProperty =
        DependencyProperty.RegisterAttached(
            "IsThumbnail",
            typeof(bool),
            typeof(PreviewImageLoader),
            new PropertyMetadata(false, OnOptionsChanged));

    /// <summary>
    /// Holds the per-image State, which GetState creates lazily so that each Image subscribes its
    /// event handlers only once.
    /// </summary>
    private static readonly DependencyProperty StateProperty =
        DependencyProperty.RegisterAttached(
            "State",
            typeof(State),
            typeof(PreviewImageLoader),
            new PropertyMetadata(null));

    public static string GetFilePath(Image image)
    {
        return (string)image.GetValue(FilePathProperty);
    }

    public static void SetFilePath(Image image, string value)
    {
        image.SetValue(FilePathProperty, value);
    }

    public static bool GetIsThumbnail(Image image)
    {
        return (bool)image.GetValue(IsThumbnailProperty);
    }

    public static void SetIsThumbnail(Image image, bool value)
    {
        image.SetValue(IsThumbnailProperty, value);
    }

    /// <summary>
    /// Walks the whole visual subtree depth-first, but only images that already have a State are
    /// affected; no State is created here.
    /// </summary>
    internal static void SetContainerRecycled(DependencyObject container, bool recycled)
    {
        if (container.GetValue(StateProperty) is State state)
            state.SetRecycled(recycled);

        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(container); i++)
        {
            SetContainerRecycled(
                VisualTreeHelper.GetChild(container, i),
                recycled);
        }
    }

    private static void OnOptionsChanged(
        DependencyObject sender,
        DependencyPropertyChangedEventArgs args)
    {
        // Targets that are not Image are ignored.
        if (sender is Image image)
            GetState(image).Update();
    }

    internal static State GetState(Image image)
    {
        if (image.GetValue(StateProperty) is not State state)
        {
            state = new State(image);
            image.SetValue(StateProperty, state);
        }

        return state;
    }

    internal sealed class State
    {
        private readonly Image _image;
        private CancellationTokenSource? _request;
        /// <summary>
        /// Held while its bitmap is the Image's Source; Update releases it when the preview is
        /// replaced.
        /// </summary>
        private PreviewImageLease<PreviewImageProvider.DecodedImage>? _lease;
        private readonly PreviewImageCache<
            PreviewImageKey,
            PreviewImageProvider.DecodedImage> _cache;
        private bool _recycled;
        /// <summary>
        /// Remembers the native pixel size for one path, so a later Update can size the Image
        /// before any decode finishes.
        /// </summary>
        private (
            string Path,
            (uint Width, uint Height) Native)? _cachedSize;

        internal event EventHandler? FileMissing;
        /// <summary>
        /// Tracks only the most recent load; each Update replaces it.
        /// </summary>
        internal Task PendingLoad { get; private set; } = Task.CompletedTask;

        public State(Image image)
        {
            _image = image;
            // Uses the cache registered in the app's services when a current core exists;
            // otherwise it builds a separate cache with CreateCache(null).
            _cache = AppCore.TryGetCurrent()
                ?.Services
                .GetService<PreviewImageCache<
                    PreviewImageKey,
                    PreviewImageProvider.DecodedImage>>()
                ?? PreviewImageProvider.CreateCache(null);

            image.Loaded += OnLoadedChanged;
            image.Unloaded += OnLoadedChanged;
            image.RegisterPropertyChangedCallback(
                UIElement.VisibilityProperty,
                OnVisibilityChanged);
        }

        private void OnLoadedChanged(object sender, RoutedEventArgs args)
        {
            Update();
        }

        private void OnVisibilityChanged(DependencyObject sender, DependencyProperty property)
        {
            Update();
        }

        internal void SetRecycled(bool recycled)
        {
            // Repeated calls with the same value are ignored, so they do not restart a load.
            if (_recycled == recycled)
                return;

            _recycled = recycled;
            Update();
        }

        internal void Update()
        {
            // Cancels pending work and clears Source before disposing the lease, so the Image
            // never shows a released bitmap. NaN and infinity restore automatic sizing.
            _request?.Cancel();
            _request?.Dispose();
            _request = null;
            _image.Source = null;
            _lease?.Dispose();
            _lease = null;
            _image.Width = double.NaN;
            _image.Height = double.NaN;
            _image.MaxWidth = double.PositiveInfinity;
            _image.MaxHeight = double.PositiveInfinity;

            string? path = GetFilePath(_image);
            // A remembered size belongs to one path and is dropped when the path changes.
            if (_cachedSize?.Path != path)
                _cachedSize = null;

            // An unloaded or recycled Image, or one with an empty path, stays cleared.
            if (!_image.IsLoaded || _recycled || string.IsNullOrEmpty(path))
                return;

            bool thumbnail = GetIsThumbnail(_image);
            double scale = _image.XamlRoot?.RasterizationScale ?? 1;

            // Applies the known size at once, so layout reserves space before the async load
            // completes. An InvalidDataException from Calculate ends the update with no load.
            if (_cachedSize is not null)
            {
                try
                {
                    ApplySize(
                        PreviewImageSize.Calculate(
                            _cachedSize.Value.Native.Width,
                            _cachedSize.Value.Native.Height,
                            thumbnail,
                            scale),
                        thumbnail);
                }
                catch (InvalidDataException)
                {
                    return;
                }
            }

            // A hidden full preview loads nothing. A hidden thumbnail fetches only its size, and
            // only the first time: once the size is cached, it returns here.
            bool sizeOnly = _image.Visibility != Visibility.Visible;
            if (sizeOnly && (!thumbnail || _cachedSize is not null))
                return;

            _request = new CancellationTokenSource();
            PendingLoad = LoadAsync(
                path,
                thumbnail,
                scale,
                sizeOnly,
                _request.Token);
        }

        private void ApplySize(
            PreviewImageSize size,
            bool thumbnail)
        {
            // Thumbnails get a fixed size that UniformToFill fills. Full previews only get upper
            // bounds, inside which Uniform scales.
            if (thumbnail)
            {
                _image.Width = size.Width;
                _image.Height = size.Height;
            }
            else
            {
                _image.MaxWidth = size.Width;
                _image.MaxHeight = size.Height;
            }
        }

        private async Task LoadAsync(
            string path,
            bool thumbnail,
            double scale,
            bool sizeOnly,
            CancellationToken token)
        {
            PreviewImageLease<
                PreviewImageProvider.DecodedImage>? lease = null;

            try
            {
                // Builds the key on the thread pool. Thumbnails and full previews pass different
                // constants, and only thumbnails pass the display scale.
                PreviewImageKey key = await Task.Run(
                    () => PreviewImageKey.Create(
                        path,
                        thumbnail ? 5120u : 2048u,
                        thumbnail ? 200u : 2048u,
                        thumbnail ? scale : 1,
                        thumbnail ? 5120u : 2048u,
                        sizeOnly,
                        thumbnail),
                    token);

                token.ThrowIfCancellationRequested();
                // Evicts cache entries that are older versions of this key before acquiring.
                _cache.Invalidate(
                    old => old.IsOlderVersionOf(key));

                lease = await _cache.AcquireAsync(key, token);
                (
                    BitmapImage image,
                    PreviewImageSize size,
                    (uint width, uint height) native
                ) = lease.Image;
                // Rechecks after the await, because a newer Update may have cancelled this load.
                // In that case the finally block releases the lease.
                token.ThrowIfCancellationRequested();

                _cachedSize = (path, native);
                ApplySize(size, thumbnail);
                _image.Stretch = thumbnail
                    ? Stretch.UniformToFill
                    : Stretch.Uniform;
                // Ownership moves to the field; nulling the local stops the finally block from
                // disposing it.
                _lease = lease;
                _image.Source = image;
                lease = null;
            }
            catch (OperationCanceledException)
                when (token.IsCancellationRequested)
            {
            }
            catch (Exception e) when (
                e is FileNotFoundException or DirectoryNotFoundException)
            {
                // Skipped when the load has been superseded. Otherwise it evicts every entry for
                // the file's full path and raises FileMissing.
                if (!token.IsCancellationRequested)
                {
                    _cache.Invalidate(key => key.Path ==
                        Path.GetFullPath(path));
                    FileMissing?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                // Other failures are only logged, and the Image stays empty.
                AppCore.TryGetCurrent()?.Logger.Write(
                    nameof(PreviewImageLoader),
                    "Failed to load preview: " + e.Message);
            }
            finally
            {
                lease?.Dispose();
            }
        }
    }
}
