using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models.UserConfigs;
using System.Runtime.CompilerServices;

namespace SyncClipboard.Core.ViewModels;

public partial class CliboardAssistantViewModel(ConfigManager configManager) : ObservableObject
{
    public string EasyCopyImageDescription => Strings.ImageAssistantDescription;

    private AssistantConfig Config => configManager.GetConfig<AssistantConfig>();

    private void SetConfig(Func<AssistantConfig, AssistantConfig> change, [CallerMemberName] string name = "")
    {
        configManager.Update(change);
        OnPropertyChanged(name);
    }

    public bool EasyCopyImageSwitchOn { get => Config.EasyCopyImageSwitchOn; set => SetConfig(c => c with { EasyCopyImageSwitchOn = value }); }
    public bool DownloadWebImage { get => Config.DownloadWebImage; set => SetConfig(c => c with { DownloadWebImage = value }); }
    public bool ConvertSwitchOn { get => Config.ConvertSwitchOn; set => SetConfig(c => c with { ConvertSwitchOn = value }); }

    [RelayCommand]
    private void OpenEasyCopyImageFilter() => SyncFilterSettingViewModel.Open(SyncFilterSettingViewModel.EasyCopyImageFilter);
}
