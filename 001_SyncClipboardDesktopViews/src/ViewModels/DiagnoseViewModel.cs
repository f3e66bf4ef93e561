using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace SyncClipboard.Desktop.ViewModels;

public partial class DiagnoseViewModel : ObservableObject
{
    [ObservableProperty]
    public partial IEnumerable<string> Types { get; set; } = [];
    [ObservableProperty]
    public partial bool AutoRefresh { get; set; }

    [RelayCommand]
    private void Refresh() { }
}
