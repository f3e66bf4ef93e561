using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace SyncClipboard.Core.ViewModels;

public partial class HistoryExportViewModel : ObservableObject
{
    public string Description => "";
    public bool IsNotStarted => true;
    public string ExportDirectory => "";
    public double ProgressMaximum => 1;
    public double ProgressValue { get; set; }
    public bool IsProgressIndeterminate => false;
    public bool IsBusy => false;
    public string StatusMessage => "";
    public bool CanStart => false;
    public bool HasArchive => false;
    public string ArchivePath => "";
    public bool HasReport => false;
    public string ReportPath => "";
    public bool IsCompleted => false;

    public void Cancel() { }

    [RelayCommand]
    private void ChangeDirectory() { }
    [RelayCommand]
    private void StartExport() { }
    [RelayCommand]
    private void OpenFolder() { }
}
