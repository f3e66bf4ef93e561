namespace SyncClipboard.Core.Utilities.Images;

/// <summary>A hold on a cached preview; disposing it gives the entry back to the cache.</summary>
public sealed class PreviewImageLease<T>(T image, Action release) : IDisposable
{
    private Action? _release = release;

    public T Image { get; } = image;

    public void Dispose() => Interlocked.Exchange(ref _release, null)?.Invoke();
}
