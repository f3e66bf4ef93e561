namespace SyncClipboard.Core.Models;

/// <summary>One release in the release feed.</summary>
public record ReleaseInfo(string Version, bool Prerelease, string PageUrl, string DownloadUrl);
