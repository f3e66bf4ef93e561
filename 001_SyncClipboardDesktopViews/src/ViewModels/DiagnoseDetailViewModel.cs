using Avalonia.Media;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SyncClipboard.Desktop.ViewModels;

public partial class DiagnoseDetailViewModel : ObservableObject
{
    [ObservableProperty] public partial bool ShowString { get; set; }
    [ObservableProperty] public partial string StringText { get; set; } = "";
    [ObservableProperty] public partial bool ShowEncodings { get; set; }
    [ObservableProperty] public partial string AnsiText { get; set; } = "";
    [ObservableProperty] public partial string Utf8Text { get; set; } = "";
    [ObservableProperty] public partial string Utf16Text { get; set; } = "";
    [ObservableProperty] public partial string Utf32Text { get; set; } = "";
    [ObservableProperty] public partial bool ShowNumbers { get; set; }
    [ObservableProperty] public partial string Int32Text { get; set; } = "";
    [ObservableProperty] public partial string UInt32Text { get; set; } = "";
    [ObservableProperty] public partial bool ShowImage { get; set; }
    [ObservableProperty] public partial IImage? Image { get; set; }

    public Task Init(string? format) => Task.CompletedTask;
}
