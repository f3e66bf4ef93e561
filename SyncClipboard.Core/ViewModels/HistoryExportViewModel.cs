/*
 * Exports the whole history into one zip archive. StartExport goes through the records in order:
 * any record with a missing file is skipped with a reason, and each complete one has its files
 * written by WriteRecord and a JSON entry added to a manifest. At the end the manifest is stored
 * in the archive and a text report of written and skipped records is placed beside it. Progress,
 * cancellation and the report come from HistoryBackupViewModel. A failure or cancel deletes the
 * partial archive.
 */
using System.IO.Compression;
using System.Text.Json;
using System.Text.Json.Nodes;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Utilities;
using SyncClipboard.Core.Utilities.History;

namespace SyncClipboard.Core.ViewModels;

/// <summary>Writes all history records and their files into one zip archive, then a report beside it.</summary>
public partial class HistoryExportViewModel(HistoryManager manager, IMainWindowDialog dialog) : HistoryBackupViewModel
{
    /// <summary>
    /// Counted once, when the view model is built, so records added later are not in the text.
    /// </summary>
    public string Description { get; } = string.Format(Strings.HistoryExportDescription, manager.GetRecords().Count);

    [ObservableProperty]
    private string _exportDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify);

    [ObservableProperty]
    private string _statusMessage = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNotStarted), nameof(CanStart))]
    private bool _isBusy;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNotStarted), nameof(CanStart))]
    private bool _isCompleted;

    public bool IsNotStarted => !IsBusy && !IsCompleted;
    public bool CanStart => IsNotStarted;

    [RelayCommand]
    private async Task ChangeDirectory()
    {
        if (await dialog.PickFolderAsync(Strings.HistoryExportChangeDirectory) is { } folder)
            ExportDirectory = folder;
    }

    [RelayCommand]
    private void OpenFolder() => Sys.OpenWithDefaultApp(ExportDirectory);

    [RelayCommand]
    private async Task StartExport()
    {
        var records = manager.GetRecords();
        // The name carries a timestamp to the second (yyyyMMdd-HHmmss), so the archive and its
        // report share one base name and don't overwrite earlier exports.
        var name = Path.Combine(ExportDirectory, $"{Env.SoftName}-history-{DateTime.Now:yyyyMMdd-HHmmss}");
        var archivePath = name + ".zip";
        // Assigning Cancellation lets the base class cancel this run; it is cleared in finally
        // before the using disposes the source.
        using var cancellation = Cancellation = new CancellationTokenSource();
        IsBusy = true;
        ProgressValue = 0;
        ProgressMaximum = records.Count;
        List<HistoryRecord> written = [];
        List<(HistoryRecord, string)> skipped = [];
        ZipArchive? zip = null;
        try
        {
            Directory.CreateDirectory(ExportDirectory);
            zip = new ZipArchive(File.Create(archivePath), ZipArchiveMode.Create);
            JsonArray manifest = [];
            foreach (var record in records)
            {
                cancellation.Token.ThrowIfCancellationRequested();
                // A record is skipped whole if any one of its files is gone, so the archive never
                // holds a record with partial files.
                if (record.FilePaths.FirstOrDefault(path => !File.Exists(path)) is { } missing)
                    skipped.Add((record, string.Format(Strings.HistoryReportFileMissing, missing)));
                else
                {
                    // Each WriteRecord is awaited before the next begins, so the ZipArchive is
                    // only used by one thread at a time.
                    manifest.Add(await Task.Run(() => WriteRecord(zip, record), cancellation.Token));
                    written.Add(record);
                }
                // Counts skipped records too, so the bar reaches ProgressMaximum when the loop
                // ends.
                StatusMessage = string.Format(Strings.HistoryProgress, ++ProgressValue, records.Count);
            }
            // Writing the manifest and closing the archive has no count to show.
            IsProgressIndeterminate = true;
            await Task.Run(() =>
            {
                using (var stream = zip.CreateEntry(HistoryArchive.ManifestName).Open())
                    JsonSerializer.Serialize(stream, manifest);
                // Disposing finishes the zip file; ArchivePath is set only after that succeeds.
                zip.Dispose();
            }, cancellation.Token);
            ArchivePath = archivePath;
            // The report is written only after a complete archive, beside it as
            // "<name>-report.txt".
            WriteReport(name + "-report.txt", Strings.HistoryExport, written, skipped);
            StatusMessage = string.Format(Strings.HistoryExportDone, written.Count, skipped.Count);
            IsCompleted = true;
        }
        catch (Exception ex)
        {
            // A null zip means the archive file was never opened; otherwise the partial archive is
            // closed and deleted so no incomplete export stays behind.
            if (zip is not null)
            {
                zip.Dispose();
                File.Delete(archivePath);
                ArchivePath = "";
            }
            // A cancel comes here too and gets its own message; no report is written in either
            // case.
            StatusMessage = ex is OperationCanceledException
                ? Strings.HistoryExportCancelled
                : string.Format(Strings.HistoryExportFailed, ex.Message);
        }
        finally
        {
            Cancellation = null;
            IsProgressIndeterminate = false;
            IsBusy = false;
        }
    }

    private static JsonNode WriteRecord(ZipArchive zip, HistoryRecord record)
    {
        // Entry names are built from the record hash and each file path, in the same order as
        // FilePaths, so index i pairs a file with its entry.
        var entries = record.FilePaths.Select(path => HistoryArchive.EntryName(record.Hash, path)).ToList();
        for (var i = 0; i < entries.Count; i++)
            zip.CreateEntryFromFile(record.FilePaths[i], entries[i]);
        var node = JsonSerializer.SerializeToNode(record)!;
        // The manifest keeps the record as serialized but lists archive entry names in place of
        // local paths, which import then resolves inside the archive.
        node[nameof(HistoryRecord.FilePaths)] = new JsonArray([.. entries.Select(e => JsonValue.Create(e))]);
        return node;
    }
}
