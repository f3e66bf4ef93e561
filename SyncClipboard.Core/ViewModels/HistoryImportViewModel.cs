/*
 * Imports a history export: InitializeAsync opens the archive, and StartImport adds its records
 * one at a time through Import. Import skips hashes already in the history and records whose files
 * are not all in the archive. Otherwise it copies the files under the history file folder and adds
 * the record. Added and skipped records end in a report under the history folder.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Utilities;
using SyncClipboard.Core.Utilities.History;

namespace SyncClipboard.Core.ViewModels;

/// <summary>Adds the records of a history export, skipping the ones already in the history, then writes a report.</summary>
public partial class HistoryImportViewModel(HistoryManager manager) : HistoryBackupViewModel, IDisposable
{
    /// <summary>
    /// Stays null when the archive can't be read, which keeps CanStartImport false.
    /// </summary>
    private HistoryArchive? _archive;

    [ObservableProperty]
    private string _statusText = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanStartImport))]
    private bool _isBusy;

    /// <summary>
    /// Once a report exists the import can't be started again from this instance.
    /// </summary>
    public bool CanStartImport => _archive is not null && !IsBusy && !HasReport;

    /// <summary>Reads the archive made by an export, or its manifest.json; a failure shows in StatusText.</summary>
    public async Task InitializeAsync(string path)
    {
        ArchivePath = path;
        IsBusy = IsProgressIndeterminate = true;
        try
        {
            // Opened on the thread pool because reading the archive can take a while.
            _archive = await Task.Run(() => new HistoryArchive(path));
            StatusText = string.Format(Strings.HistoryImportReady, _archive.Records.Count);
        }
        catch (Exception ex)
        {
            StatusText = string.Format(Strings.HistoryImportFailed, ex.Message);
        }
        finally
        {
            IsBusy = IsProgressIndeterminate = false;
        }
    }

    [RelayCommand]
    private async Task StartImport()
    {
        // Only reachable when CanStartImport is true, which needs a loaded archive.
        var archive = _archive!;
        using var cancellation = Cancellation = new CancellationTokenSource();
        IsBusy = true;
        ProgressValue = 0;
        ProgressMaximum = archive.Records.Count;
        List<HistoryRecord> added = [];
        List<(HistoryRecord, string)> skipped = [];
        try
        {
            var cancelled = false;
            // The inner try catches only cancellation, so a stopped import still gets a report of
            // what was done. Any other exception goes to the outer catch, which writes no report.
            try
            {
                foreach (var record in archive.Records)
                {
                    cancellation.Token.ThrowIfCancellationRequested();
                    if (await Task.Run(() => Import(archive, record), cancellation.Token) is { } reason)
                        skipped.Add((record, reason));
                    else
                        added.Add(record);
                    // Skipped records count toward progress as well as added ones.
                    StatusText = string.Format(Strings.HistoryProgress, ++ProgressValue, archive.Records.Count);
                }
            }
            catch (OperationCanceledException)
            {
                cancelled = true;
            }
            // The milliseconds in the name keep two imports in the same second from sharing a
            // report file.
            WriteReport(Path.Combine(manager.Folder, "reports", $"import-{DateTime.Now:yyyyMMdd-HHmmss-fff}.txt"), Strings.HistoryImport, added, skipped);
            StatusText = string.Format(cancelled ? Strings.HistoryImportCancelled : Strings.HistoryImportDone, added.Count, skipped.Count);
        }
        catch (Exception ex)
        {
            StatusText = string.Format(Strings.HistoryImportFailed, ex.Message);
        }
        finally
        {
            Cancellation = null;
            IsBusy = false;
        }
    }

    /// <summary>Adds the record with its files copied into the history folder; returns why it was skipped, or null.</summary>
    private string? Import(HistoryArchive archive, HistoryRecord record)
    {
        // Matching is by hash alone; a record with the same hash is left untouched even if its
        // tags or other fields differ.
        if (manager.GetRecord(record.Hash) is not null)
            return Strings.HistoryReportAlreadyPresent;
        // Checked before any file is written, so a skipped record leaves no files behind.
        if (record.FilePaths.FirstOrDefault(entry => !archive.Contains(entry)) is { } missing)
            return string.Format(Strings.HistoryReportFileMissing, missing);
        // Only the file name of each entry is kept, under a folder named after the hash; for
        // example entry "x/y/photo.png" becomes FileFolder/<hash>/photo.png.
        var paths = record.FilePaths.Select(entry => Path.Combine(manager.FileFolder, record.Hash, Path.GetFileName(entry))).ToList();
        for (var i = 0; i < paths.Count; i++)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(paths[i])!);
            using var entry = archive.OpenEntry(record.FilePaths[i]);
            using var file = File.Create(paths[i]);
            entry.CopyTo(file);
        }
        // The record now points at the copied files instead of archive entries, and the report
        // uses this same record.
        record.FilePaths = paths;
        manager.AddOrUpdate(record);
        return null;
    }

    [RelayCommand]
    private void OpenReportFolder() => Sys.OpenWithDefaultApp(Path.GetDirectoryName(ReportPath)!);

    /// <summary>Stops a running import and closes the archive.</summary>
    public void Dispose()
    {
        // Cancels first so a running import stops before the archive it reads from is closed.
        Cancel();
        _archive?.Dispose();
    }
}
