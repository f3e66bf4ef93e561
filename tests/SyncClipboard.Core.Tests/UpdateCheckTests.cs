/*
 * Tests the About page's update check against a feed served from memory. The constructor finds a
 * free loopback port, starts Serve in the background, points UpdateConfig.ReleaseFeed at it and
 * resolves the view models. Each test fills _files with Feed before checking, and Serve looks each
 * path up at request time. Versions are built relative to the running program's own version, so
 * "newer" and "older" hold whatever that is. Downloads are compared byte for byte with what was
 * served.
 */
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Core.Tests;

/// <summary>The About page's update check against a release feed served by a local HttpListener.</summary>
[Collection(nameof(Env))]
public sealed class UpdateCheckTests : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly Dictionary<string, byte[]> _files = [];
    private readonly string _base;
    private readonly AboutViewModel _about;
    private readonly ServiceStatusViewModel _serviceStatus;
    private readonly Version _current;

    public UpdateCheckTests()
    {
        // Bound on port 0 only to get a free port from the system, then stopped so HttpListener
        // can take it.
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        _base = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}";
        port.Stop();
        _listener.Prefixes.Add(_base + "/");
        _listener.Start();
        // Runs unawaited for as long as the listener lives.
        _ = Serve();

        var services = new ServiceCollection();
        AppCore.ConfigureServices(services);
        services.AddSingleton(new ConfigManager(Path.Combine(Directory.CreateTempSubdirectory().FullName, "config.json")));
        var provider = services.BuildServiceProvider();
        provider.GetRequiredService<ConfigManager>().SetConfig(new UpdateConfig { ReleaseFeed = _base + "/feed.json" });
        _about = provider.GetRequiredService<AboutViewModel>();
        _serviceStatus = provider.GetRequiredService<ServiceStatusViewModel>();
        _current = Version.Parse(_about.Version);
    }

    public void Dispose() => _listener.Close();

    private async Task Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            // Throws once the listener is stopped or closed, which ends the loop.
            try { context = await _listener.GetContextAsync(); }
            catch (Exception ex) when (ex is HttpListenerException or ObjectDisposedException) { return; }
            // An unknown path gets a 404 with no body.
            var body = _files.GetValueOrDefault(context.Request.Url!.AbsolutePath);
            context.Response.StatusCode = body is null ? 404 : 200;
            if (body is not null)
                await context.Response.OutputStream.WriteAsync(body);
            context.Response.Close();
        }
    }

    private void Feed(params (string Version, bool Prerelease)[] releases)
    {
        // $$ keeps single braces literal for the JSON while {{ }} interpolates.
        var items = releases.Select(r => $$"""
            {"version":"{{r.Version}}","prerelease":{{(r.Prerelease ? "true" : "false")}},"pageUrl":"{{_base}}/","downloadUrl":"{{_base}}/release-{{r.Version}}.bin"}
            """);
        _files["/feed.json"] = Encoding.UTF8.GetBytes($"[{string.Join(",", items)}]");
        // 300,000 random bytes per release, so a matching download cannot come from anything else.
        foreach (var (version, _) in releases)
            _files[$"/release-{version}.bin"] = RandomNumberGenerator.GetBytes(300_000);
    }

    private void AssertDownloaded(string version)
        => Assert.Equal(_files[$"/release-{version}.bin"], File.ReadAllBytes(Path.Combine(Env.AppDataDirectory, $"release-{version}.bin")));

    [Fact(Timeout = 20_000)]
    public async Task NewerReleaseIsShownAndDownloaded()
    {
        // Stable is one major above the current version, beta two above with a "v" prefix and a
        // pre-release suffix. With pre-releases off, the stable one is offered.
        var stable = $"{_current.Major + 1}.0.0";
        var beta = $"v{_current.Major + 2}.0.0-beta.1";
        Feed(("0.1.0", false), (stable, false), (beta, true));

        await _about.CheckForUpdateCommand.ExecuteAsync(null);
        Assert.Equal(string.Format(Strings.UpdateAvailable, stable), _about.UpdateStatus.Message);
        Assert.True(_about.UpdateStatus.EnableActionButton);
        // The check has finished and left no error.
        Assert.False(_serviceStatus.GetStatus(Strings.CheckUpdate).IsRunning);
        Assert.Null(_serviceStatus.GetStatus(Strings.CheckUpdate).ErrorInfo);
        // The action button downloads the offered release.
        await _about.UpdateStatus.RunActionCommand.ExecuteAsync(null);
        AssertDownloaded(stable);

        // With pre-releases and automatic download on, the check at start fetches the pre-release by itself.
        _about.CheckUpdateForBeta = _about.AutoDownloadUpdate = _about.CheckUpdateOnStartUp = true;
        // The start-up check runs the same command without waiting, so the test awaits its
        // ExecutionTask.
        _about.CheckUpdateAtStartUp();
        await _about.CheckForUpdateCommand.ExecutionTask!;
        AssertDownloaded(beta);
    }

    [Fact(Timeout = 20_000)]
    public async Task OlderOrEqualReleasesAreUpToDateAndAStoppedFeedIsAnError()
    {
        _about.CheckUpdateForBeta = true;
        // Equal is not newer, and under semantic versioning an rc of the current version ranks
        // below it, so both count as up to date.
        Feed(("0.1.0", false), (_about.Version, false), ($"{_about.Version}-rc.1", true));
        await _about.CheckForUpdateCommand.ExecuteAsync(null);
        Assert.Equal(StatusSeverity.Success, _about.UpdateStatus.Severity);
        Assert.Equal(Strings.UpdateUpToDate, _about.UpdateStatus.Message);

        // With the listener stopped the request fails, so the check reports an error.
        _listener.Stop();
        await _about.CheckForUpdateCommand.ExecuteAsync(null);
        Assert.Equal(StatusSeverity.Error, _about.UpdateStatus.Severity);
        Assert.NotNull(_serviceStatus.GetStatus(Strings.CheckUpdate).ErrorInfo);
    }
}
