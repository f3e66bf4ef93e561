/*
 * Lists the formats the clipboard holds now, refreshed on demand or once a second while
 * AutoRefresh is on.
 */
using Avalonia.Input.Platform;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace SyncClipboard.Desktop.ViewModels;

public partial class DiagnoseViewModel : ObservableObject
{
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromSeconds(1) };

    public DiagnoseViewModel()
    {
        // The timer ticks on the UI thread; each tick reruns the generated RefreshCommand.
        _timer.Tick += (_, _) => RefreshCommand.Execute(null);
    }

    internal static IClipboard Clipboard => App.Current.MainWindow.Clipboard!;

    [ObservableProperty]
    public partial IEnumerable<string> Types { get; set; } = [];
    [ObservableProperty]
    public partial bool AutoRefresh { get; set; }

    partial void OnAutoRefreshChanged(bool value) => _timer.IsEnabled = value;

    [RelayCommand]
    private async Task Refresh()
    {
        var formats = await Clipboard.GetDataFormatsAsync();
        // Copied into a list so the bound view gets a fixed snapshot of format names.
        Types = formats.Select(format => format.ToString()).ToList();
    }
}
