using SyncClipboard.Core.Commons;

namespace SyncClipboard.Core.Utilities;

/// <summary>Appends lines to a log file of the day in the app data folder's log folder.</summary>
public class Logger
{
    private readonly object _lock = new();

    /// <summary>The log folder, Env.LogFolder, so it follows a move of the app data.</summary>
    public string Folder => Env.LogFolder;

    /// <summary>While on, the detailed entries are written too.</summary>
    public bool DiagnoseMode { get; set; }

    public void Write(string tag, string message)
    {
        var line = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}][{tag}] {message}{Environment.NewLine}";
        lock (_lock)
        {
            try
            {
                Directory.CreateDirectory(Folder);
                File.AppendAllText(Path.Combine(Folder, $"{DateTime.Now:yyyyMMdd}.txt"), line);
            }
            catch (IOException) { }
        }
    }

    /// <summary>Writes a detailed entry, only in diagnose mode.</summary>
    public void WriteDetail(string tag, string message)
    {
        if (DiagnoseMode)
            Write(tag, message);
    }
}
