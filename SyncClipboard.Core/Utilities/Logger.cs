using SyncClipboard.Core.Commons;

namespace SyncClipboard.Core.Utilities;

/// <summary>Appends lines to a log file of the day in the app data folder's log folder.</summary>
public class Logger
{
    private readonly object _lock = new();

    public string Folder { get; }

    public Logger() : this(Env.LogFolder) { }

    public Logger(string folder)
    {
        Folder = folder;
    }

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

    public void Write(string message) => Write("INFO", message);
}
