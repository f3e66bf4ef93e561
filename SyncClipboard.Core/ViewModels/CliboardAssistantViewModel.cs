/*
 * Backs the clipboard assistant page: three AssistantConfig switches read from Config and written
 * through Set as record copies, plus a command that opens the sync filter page on the easy-copy
 * image filter.
 */
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.ViewModels;

public partial class CliboardAssistantViewModel(ConfigManager configManager) : ConfigViewModel<AssistantConfig>(configManager)
{
    /// <summary>
    /// Not stored in config; a fixed localized text for the page.
    /// </summary>
    public string EasyCopyImageDescription => Strings.ImageAssistantDescription;

    public bool EasyCopyImageSwitchOn { get => Config.EasyCopyImageSwitchOn; set => Set(c => c with { EasyCopyImageSwitchOn = value }); }
    public bool DownloadWebImage { get => Config.DownloadWebImage; set => Set(c => c with { DownloadWebImage = value }); }
    public bool ConvertSwitchOn { get => Config.ConvertSwitchOn; set => Set(c => c with { ConvertSwitchOn = value }); }

    /// <summary>
    /// Opens the filter editor on the EasyCopyImageFilter filter rather than the sync filter.
    /// </summary>
    [RelayCommand]
    private void OpenEasyCopyImageFilter() => SyncFilterSettingViewModel.Open(SyncFilterSettingViewModel.EasyCopyImageFilter);
}
