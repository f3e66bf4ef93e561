using System.IO.Compression;
using System.Text.Json;

namespace SyncClipboard.Core.Utilities.History;

/// <summary>
/// A history export: a zip archive (or the folder it was extracted to) holding manifest.json with the
/// records, whose FilePaths name the archive's entries, and their files under files/{hash}/.
/// </summary>
public sealed class HistoryArchive : IDisposable
{
    public const string ManifestName = "manifest.json";

    private readonly ZipArchive? _zip;
    private readonly string _folder;

    public IReadOnlyList<HistoryRecord> Records { get; }

    /// <summary>Opens an archive made by the export, or the manifest.json of one that was extracted.</summary>
    public HistoryArchive(string path)
    {
        _folder = Path.GetDirectoryName(Path.GetFullPath(path))!;
        if (Path.GetExtension(path).Equals(".json", StringComparison.OrdinalIgnoreCase))
        {
            Records = ReadManifest(File.OpenRead(path));
            return;
        }
        _zip = ZipFile.OpenRead(path);
        try
        {
            var manifest = _zip.GetEntry(ManifestName) ?? throw new InvalidDataException($"{ManifestName} is missing.");
            Records = ReadManifest(manifest.Open());
        }
        catch
        {
            _zip.Dispose();
            throw;
        }
    }

    private static List<HistoryRecord> ReadManifest(Stream stream)
    {
        using (stream)
            return JsonSerializer.Deserialize<List<HistoryRecord>>(stream) ?? throw new InvalidDataException($"{ManifestName} is empty.");
    }

    public static string EntryName(string hash, string filePath) => $"files/{hash}/{Path.GetFileName(filePath)}";

    public bool Contains(string entryName)
        => _zip is null ? File.Exists(Path.Combine(_folder, entryName)) : _zip.GetEntry(entryName) is not null;

    public Stream OpenEntry(string entryName)
        => _zip is null ? File.OpenRead(Path.Combine(_folder, entryName)) : _zip.GetEntry(entryName)!.Open();

    public void Dispose() => _zip?.Dispose();
}
