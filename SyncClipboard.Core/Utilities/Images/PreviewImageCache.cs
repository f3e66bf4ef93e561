using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.Utilities.Images;

/// <summary>
/// Decoded previews shared by key: a key is decoded once for all its callers, each holding a lease.
/// Entries without a lease are dropped after the idle timeout, oldest first when the cache passes its
/// size limit (the sum of <c>measure</c> of its values, in bytes); at most the load concurrency decodes run at once.
/// </summary>
public sealed class PreviewImageCache<TKey, TValue>(
    Func<TKey, CancellationToken, Task<TValue>> decode,
    Func<TValue, long> measure,
    AdvancedConfig config,
    TimeProvider? time = null) where TKey : notnull
{
    private sealed class Entry(TKey key)
    {
        public TKey Key { get; } = key;
        public CancellationTokenSource Cancel { get; } = new();
        public Task<TValue> Value { get; set; } = null!;
        public int Leases { get; set; }
        public long ReleasedAt { get; set; }
        public ITimer? IdleTimer { get; set; }
    }

    private readonly Dictionary<TKey, Entry> _entries = [];
    private readonly SemaphoreSlim _loads = new(Math.Max(1, (int)config.HistoryImageLoadConcurrency));
    private readonly double _sizeLimit = config.HistoryImageCacheSizeMB * 1024 * 1024;
    private readonly TimeSpan _idleTimeout = TimeSpan.FromMinutes(config.HistoryImageCacheIdleTimeoutMinutes);
    private readonly TimeProvider _time = time ?? TimeProvider.System;

    public async Task<PreviewImageLease<TValue>> AcquireAsync(TKey key, CancellationToken token)
    {
        token.ThrowIfCancellationRequested();
        Entry? entry;
        lock (_entries)
        {
            if (!_entries.TryGetValue(key, out entry))
            {
                entry = new Entry(key);
                entry.Value = Task.Run(() => LoadAsync(entry));
                _entries.Add(key, entry);
            }
            entry.Leases++;
            entry.IdleTimer?.Dispose();
        }

        try
        {
            var value = await entry.Value.WaitAsync(token);
            lock (_entries)
                Trim();
            return new PreviewImageLease<TValue>(value, () => Release(entry));
        }
        catch
        {
            Release(entry);
            throw;
        }
    }

    public void Invalidate(Func<TKey, bool> predicate)
    {
        lock (_entries)
        {
            foreach (var entry in _entries.Values.Where(entry => predicate(entry.Key)).ToList())
                Remove(entry);
        }
    }

    private async Task<TValue> LoadAsync(Entry entry)
    {
        await _loads.WaitAsync(entry.Cancel.Token);
        try
        {
            return await decode(entry.Key, entry.Cancel.Token);
        }
        finally
        {
            _loads.Release();
        }
    }

    private void Release(Entry entry)
    {
        lock (_entries)
        {
            if (--entry.Leases > 0)
                return;
            // Nobody waits for a decode still running, or one that failed: it is stopped and forgotten.
            if (!entry.Value.IsCompletedSuccessfully)
                entry.Cancel.Cancel();
            if (_entries.GetValueOrDefault(entry.Key) != entry)
                return;
            if (!entry.Value.IsCompletedSuccessfully)
            {
                Remove(entry);
                return;
            }
            entry.ReleasedAt = _time.GetTimestamp();
            entry.IdleTimer = _time.CreateTimer(_ => DropIfIdle(entry), null, _idleTimeout, Timeout.InfiniteTimeSpan);
            Trim();
        }
    }

    private void DropIfIdle(Entry entry)
    {
        lock (_entries)
        {
            if (entry.Leases == 0 && _entries.GetValueOrDefault(entry.Key) == entry
                && _time.GetElapsedTime(entry.ReleasedAt) >= _idleTimeout)
                Remove(entry);
        }
    }

    /// <summary>Drops entries without a lease, least recently released first, until the cache fits its size limit.</summary>
    private void Trim()
    {
        double size = _entries.Values.Where(entry => entry.Value.IsCompletedSuccessfully).Sum(entry => measure(entry.Value.Result));
        foreach (var idle in _entries.Values.Where(entry => entry.Leases == 0).OrderBy(entry => entry.ReleasedAt).ToList())
        {
            if (size <= _sizeLimit)
                return;
            size -= measure(idle.Value.Result);
            Remove(idle);
        }
    }

    private void Remove(Entry entry)
    {
        _entries.Remove(entry.Key);
        entry.IdleTimer?.Dispose();
    }
}
