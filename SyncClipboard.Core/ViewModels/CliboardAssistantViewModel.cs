using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.I18n;

namespace SyncClipboard.Core.ViewModels;

public partial class CliboardAssistantViewModel : ObservableObject
{
    public string EasyCopyImageDescription => Strings.ImageAssistantDescription;
    [ObservableProperty]
    public partial bool EasyCopyImageSwitchOn { get; set; }
    [ObservableProperty]
    public partial bool DownloadWebImage { get; set; }
    [ObservableProperty]
    public partial bool ConvertSwitchOn { get; set; }

    [RelayCommand]
    private void OpenEasyCopyImageFilter() { }
}
