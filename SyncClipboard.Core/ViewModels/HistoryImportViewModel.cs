using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace SyncClipboard.Core.ViewModels;

public partial class HistoryImportViewModel : ObservableObject
{
    public bool HasArchive => false;
    public string ArchivePath => "";
    public double ProgressMaximum => 1;
    public double ProgressValue { get; set; }
    public bool IsProgressIndeterminate => false;
    public bool IsBusy => false;
    public string StatusText => "";
    public bool CanStartImport => false;
    public bool HasReport => false;
    public string ReportPath => "";

    public void Cancel() { }

    [RelayCommand]
    private void StartImport() { }
    [RelayCommand]
    private void OpenReportFolder() { }
}
