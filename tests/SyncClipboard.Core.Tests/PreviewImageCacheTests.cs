/*
 * Tests PreviewImageCache using a decode delegate that records each key it is asked for, keeps the
 * token it received, and waits on a shared gate until the test opens it. _decoded therefore counts
 * real decodes, and _gate decides when they finish. Every image is sized at 600,000 bytes, and the
 * one-minute idle timeout runs on a FakeTimeProvider that the tests advance by hand. Leases from
 * AcquireAsync are disposed to release entries, and only released entries are expected to be
 * dropped by idle time or size.
 */
using Microsoft.Extensions.Time.Testing;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities.Images;

namespace SyncClipboard.Core.Tests;

public class PreviewImageCacheTests
{
    private readonly FakeTimeProvider _time = new();
    private readonly List<object> _decoded = [];
    private readonly TaskCompletionSource _gate = new();
    private CancellationToken _decodeToken;

    private PreviewImageCache<TKey, string> CreateCache<TKey>(double sizeMB = 256) where TKey : notnull =>
        new(async (key, token) =>
            {
                // Decodes for different keys can run at once, and List is not thread-safe.
                lock (_decoded)
                    _decoded.Add(key);
                _decodeToken = token;
                // WaitAsync(token) lets a cancellation end the decode while the gate is still
                // closed.
                await _gate.Task.WaitAsync(token);
                return $"image of {key}";
            },
            _ => 600_000,
            new AdvancedConfig { HistoryImageCacheSizeMB = sizeMB, HistoryImageCacheIdleTimeoutMinutes = 1 },
            _time);

    [Fact]
    public async Task ConcurrentAcquirersShareOneDecodeAndTheReleasedEntryIsDroppedAfterTheIdleTimeout()
    {
        var cache = CreateCache<string>();
        var first = cache.AcquireAsync("a", TestContext.Current.CancellationToken);
        var second = cache.AcquireAsync("a", TestContext.Current.CancellationToken);
        // The gate opens only after both acquires have started, so the second one must join the
        // decode of the first.
        _gate.SetResult();
        using (var lease = await first)
        using (var other = await second)
            Assert.Equal(["image of a", "image of a"], [lease.Image, other.Image]);

        // 59 s is under the one-minute timeout, so the entry is still cached; that lease releases
        // it again, so the next full minute counts from there and then forces a second decode.
        _time.Advance(TimeSpan.FromSeconds(59));
        (await cache.AcquireAsync("a", TestContext.Current.CancellationToken)).Dispose();
        Assert.Single(_decoded);

        _time.Advance(TimeSpan.FromMinutes(1));
        (await cache.AcquireAsync("a", TestContext.Current.CancellationToken)).Dispose();
        Assert.Equal(["a", "a"], _decoded);
    }

    [Fact]
    public async Task ReleasedEntryIsDroppedWhenTheCachePassesItsSizeLimit()
    {
        // With a 1 MB limit and 600,000 bytes per image, one entry fits but two (1,200,000 bytes)
        // do not.
        var cache = CreateCache<string>(sizeMB: 1);
        _gate.SetResult();
        (await cache.AcquireAsync("a", TestContext.Current.CancellationToken)).Dispose();
        // Holding b pushes the cache over the limit, so the released a is dropped and must be
        // decoded again, while the held b stays.
        using (await cache.AcquireAsync("b", TestContext.Current.CancellationToken))
            (await cache.AcquireAsync("a", TestContext.Current.CancellationToken)).Dispose();

        Assert.Equal(["a", "b", "a"], _decoded);
    }

    [Fact]
    public async Task InvalidatedOlderVersionIsDecodedAgainAndAMissingFileThrows()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "image.png");
        File.WriteAllText(path, "old");
        var old = PreviewImageKey.Create(path, 5120, 200, 1.5, 5120, false, true);
        File.WriteAllText(path, "new content");
        // Set explicitly so the two keys differ by a full second even if both writes land in the
        // same timestamp.
        File.SetLastWriteTimeUtc(path, old.LastWriteTimeUtc.AddSeconds(1));
        var current = PreviewImageKey.Create(path, 5120, 200, 1.5, 5120, false, true);
        var cache = CreateCache<PreviewImageKey>();
        _gate.SetResult();

        (await cache.AcquireAsync(old, TestContext.Current.CancellationToken)).Dispose();
        // Drops cached entries whose key is an older version of the current file; old matches, so
        // it is decoded a second time.
        cache.Invalidate(key => key.IsOlderVersionOf(current));
        (await cache.AcquireAsync(old, TestContext.Current.CancellationToken)).Dispose();

        Assert.Equal([old, old], _decoded);
        Assert.False(current.IsOlderVersionOf(old));
        File.Delete(path);
        // Creating a key needs the file on disk and throws once it is gone.
        Assert.Throws<FileNotFoundException>(() => PreviewImageKey.Create(path, 2048, 2048, 1, 2048, false, false));
    }

    [Fact]
    public async Task CancelledAcquireThrowsAndStopsTheDecodeNobodyWaitsFor()
    {
        var cache = CreateCache<string>();
        using var cancel = new CancellationTokenSource();
        var acquire = cache.AcquireAsync("a", cancel.Token);
        // Waits until the decode has started, so the cancel hits it in progress.
        while (_decoded.Count == 0)
            await Task.Delay(1, TestContext.Current.CancellationToken);

        cancel.Cancel();

        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => acquire);
        // The cancelled acquirer was the only waiter, so the token handed to the decode was
        // cancelled too.
        Assert.True(_decodeToken.IsCancellationRequested);
    }

    [Fact]
    public void SizeFitsTheThumbnailAtTheDisplayScaleAndAnEmptyImageCannotBeShown()
    {
        // Worked cases: 1600×800 with the flag true at scale 2 gives 400×200, and 600×300 with it
        // false gives 300×150; a zero width throws.
        Assert.Equal(new PreviewImageSize(400, 200), PreviewImageSize.Calculate(1600, 800, true, 2));
        Assert.Equal(new PreviewImageSize(300, 150), PreviewImageSize.Calculate(600, 300, false, 2));
        Assert.Throws<InvalidDataException>(() => PreviewImageSize.Calculate(0, 800, true, 1));
    }
}
