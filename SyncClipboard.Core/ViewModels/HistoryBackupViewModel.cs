using CommunityToolkit.Mvvm.ComponentModel;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Utilities.History;

namespace SyncClipboard.Core.ViewModels;

/// <summary>What the history export and import dialogs share: progress, the archive, the report and cancelling.</summary>
public abstract partial class HistoryBackupViewModel : ObservableObject
{
    protected CancellationTokenSource? Cancellation { get; set; }

    [ObservableProperty]
    private double _progressMaximum;

    [ObservableProperty]
    private double _progressValue;

    [ObservableProperty]
    private bool _isProgressIndeterminate;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasArchive))]
    private string _archivePath = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasReport))]
    private string _reportPath = "";

    public bool HasArchive => ArchivePath.Length > 0;
    public bool HasReport => ReportPath.Length > 0;

    /// <summary>Asks the running job to stop.</summary>
    public void Cancel() => Cancellation?.Cancel();

    private static string Describe(HistoryRecord record)
    {
        var text = (record.Title ?? record.Text).ReplaceLineEndings(" ");
        return $"{record.Hash}  {record.Type}  {(text.Length > 60 ? text[..60] + "…" : text)}";
    }

    /// <summary>Writes the report: the job and its archive, the records written and the ones skipped with the reason.</summary>
    protected void WriteReport(string path, string job, IReadOnlyList<HistoryRecord> written, IReadOnlyList<(HistoryRecord Record, string Reason)> skipped)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllLines(path, [
            $"{job}: {ArchivePath}",
            "",
            string.Format(Strings.HistoryReportWritten, written.Count),
            .. written.Select(r => "  " + Describe(r)),
            "",
            string.Format(Strings.HistoryReportSkipped, skipped.Count),
            .. skipped.Select(s => $"  {Describe(s.Record)}: {s.Reason}"),
        ]);
        ReportPath = path;
    }
}
