using System.Net.Http.Json;
using System.Text.Json;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.Utilities;

/// <summary>Reads the release feed named in <see cref="UpdateConfig.ReleaseFeed"/> and downloads releases.</summary>
public class UpdateChecker(AppHttpClient http, ConfigManager config)
{
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

    /// <summary>The newest release newer than <paramref name="currentVersion"/>, or null.</summary>
    public async Task<ReleaseInfo?> FindNewerReleaseAsync(string currentVersion, bool includePrerelease)
    {
        var feed = config.GetConfig<UpdateConfig>().ReleaseFeed;
        var releases = await http.Client.GetFromJsonAsync<List<ReleaseInfo>>(feed, JsonOptions) ?? [];
        var comparer = Comparer<string>.Create(CompareVersions);
        return releases
            .Where(release => (includePrerelease || !release.Prerelease) && CompareVersions(release.Version, currentVersion) > 0)
            .MaxBy(release => release.Version, comparer);
    }

    /// <summary>Downloads the release's file into the app data folder, reporting percent done; returns its path.</summary>
    public async Task<string> DownloadAsync(ReleaseInfo release, IProgress<double> progress)
    {
        using var response = await http.Client.GetAsync(release.DownloadUrl, HttpCompletionOption.ResponseHeadersRead);
        response.EnsureSuccessStatusCode();
        var path = Path.Combine(Env.AppDataDirectory, Path.GetFileName(new Uri(release.DownloadUrl).LocalPath));
        var length = response.Content.Headers.ContentLength;
        await using var source = await response.Content.ReadAsStreamAsync();
        await using var file = File.Create(path);
        var buffer = new byte[81920];
        long done = 0;
        int read;
        while ((read = await source.ReadAsync(buffer)) > 0)
        {
            await file.WriteAsync(buffer.AsMemory(0, read));
            done += read;
            if (length > 0)
                progress.Report(100.0 * done / length.Value);
        }
        return path;
    }

    // Versions are "1.2.3" with an optional leading "v" and an optional "-suffix" of a pre-release,
    // which comes before the release of the same number.
    internal static int CompareVersions(string left, string right)
    {
        var (leftNumber, leftSuffix) = Split(left);
        var (rightNumber, rightSuffix) = Split(right);
        var result = leftNumber.CompareTo(rightNumber);
        if (result != 0 || leftSuffix == rightSuffix)
            return result;
        if (leftSuffix.Length == 0 || rightSuffix.Length == 0)
            return leftSuffix.Length == 0 ? 1 : -1;
        return string.CompareOrdinal(leftSuffix, rightSuffix);
    }

    private static (Version Number, string Suffix) Split(string version)
    {
        var parts = version.TrimStart('v', 'V').Split('-', 2);
        return (Version.Parse(parts[0]), parts.Length > 1 ? parts[1] : "");
    }
}
