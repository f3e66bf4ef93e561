namespace SyncClipboard.Core.Models;

/// <summary>A package the program ships: its name, home page and licence file in LICENSES/.</summary>
public record OpenSourceSoftware(string Name, string HomePage, string LicensePath);
