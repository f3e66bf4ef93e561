using System.Net.NetworkInformation;

namespace SyncClipboard.Core.Utilities;

/// <summary>
/// Reads a value of the network now, on the platform's network-change notice and every <c>period</c> (if it is not
/// infinite), and hands it to an action on the thread that created the watcher. Disposing it stops the reading.
/// </summary>
public sealed class NetworkWatcher<T> : IDisposable
{
    private readonly Func<T> _read;
    private readonly Action<T> _apply;
    private readonly SynchronizationContext? _context = SynchronizationContext.Current;
    private readonly Timer _timer;
    private readonly TimeSpan _period;
    private readonly object _readLock = new();
    private bool _disposed;

    public NetworkWatcher(Func<T> read, Action<T> apply, TimeSpan period)
    {
        _read = read;
        _apply = apply;
        _period = period;
        _timer = new Timer(_ => Read(), null, TimeSpan.Zero, period);
        NetworkChange.NetworkAddressChanged += OnNetworkChanged;
    }

    private void OnNetworkChanged(object? sender, EventArgs e)
    {
        lock (_timer)
        {
            if (!_disposed)
                _timer.Change(TimeSpan.Zero, _period);
        }
    }

    private void Read()
    {
        // One read at a time, so their results arrive in order.
        lock (_readLock)
        {
            var value = _read();
            if (_context is null)
                Apply(value);
            else
                _context.Post(_ => Apply(value), null);
        }
    }

    private void Apply(T value)
    {
        if (!_disposed)
            _apply(value);
    }

    public void Dispose()
    {
        NetworkChange.NetworkAddressChanged -= OnNetworkChanged;
        lock (_timer)
        {
            _disposed = true;
            _timer.Dispose();
        }
    }
}
