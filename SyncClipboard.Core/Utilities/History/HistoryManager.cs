using System.Text.Json;
using SyncClipboard.Core.Commons;

namespace SyncClipboard.Core.Utilities.History;

/// <summary>
/// Keeps the clipboard history records in the app data folder: the records in history/history.json,
/// their files in history/files/.
/// </summary>
public partial class HistoryManager
{
    private static readonly JsonSerializerOptions JsonOptions = new() { WriteIndented = true };
    private readonly object _lock = new();
    private List<HistoryRecord>? _records;

    private readonly string? _folder;

    /// <summary>With none given, the app data folder's history/, so it follows a move of the app data.</summary>
    public string Folder => _folder ?? Path.Combine(Env.AppDataDirectory, "history");
    public string FileFolder => Path.Combine(Folder, "files");
    private string RecordFile => Path.Combine(Folder, "history.json");

    public HistoryManager() { }

    public HistoryManager(string folder)
    {
        _folder = folder;
    }

    private List<HistoryRecord> Records
    {
        get
        {
            if (_records is null)
            {
                _records = File.Exists(RecordFile)
                    ? JsonSerializer.Deserialize<List<HistoryRecord>>(File.ReadAllText(RecordFile), JsonOptions) ?? []
                    : [];
            }
            return _records;
        }
    }

    public IReadOnlyList<HistoryRecord> GetRecords()
    {
        lock (_lock)
            return [.. Records];
    }

    public HistoryRecord? GetRecord(string hash)
    {
        lock (_lock)
            return Records.FirstOrDefault(r => r.Hash == hash);
    }

    /// <summary>Adds a record, or replaces the one with the same hash.</summary>
    public void AddOrUpdate(HistoryRecord record)
    {
        lock (_lock)
        {
            var index = Records.FindIndex(r => r.Hash == record.Hash);
            if (index >= 0)
                Records[index] = record;
            else
                Records.Add(record);
            Save();
        }
    }

    private void Save()
    {
        Directory.CreateDirectory(Folder);
        File.WriteAllText(RecordFile, JsonSerializer.Serialize(Records, JsonOptions));
    }

    private int _backupSessionHeld;

    /// <summary>Starts the one history export or import session; null while another runs. Disposing the session ends it.</summary>
    public IDisposable? TryBeginBackupSession()
        => Interlocked.Exchange(ref _backupSessionHeld, 1) == 0 ? new BackupSession(this) : null;

    private sealed class BackupSession(HistoryManager manager) : IDisposable
    {
        private int _disposed;

        public void Dispose()
        {
            if (Interlocked.Exchange(ref _disposed, 1) == 0)
                Volatile.Write(ref manager._backupSessionHeld, 0);
        }
    }
}
