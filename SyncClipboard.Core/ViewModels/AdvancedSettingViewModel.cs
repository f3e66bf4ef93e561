/*
 * Binds the three history image cache limits of AdvancedConfig to the settings page. Each getter
 * reads the current config, and each setter hands the new value and a record copy with that one
 * field changed to Set.
 */
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.ViewModels;

/// <summary>Edits AdvancedConfig, the limits the preview image cache reads.</summary>
public class AdvancedSettingViewModel(ConfigManager configManager) : ConfigViewModel<AdvancedConfig>(configManager)
{
    public double HistoryImageCacheSizeMB { get => Config.HistoryImageCacheSizeMB; set => Set(value, c => c with { HistoryImageCacheSizeMB = value }); }
    public double HistoryImageCacheIdleTimeoutMinutes { get => Config.HistoryImageCacheIdleTimeoutMinutes; set => Set(value, c => c with { HistoryImageCacheIdleTimeoutMinutes = value }); }
    public double HistoryImageLoadConcurrency { get => Config.HistoryImageLoadConcurrency; set => Set(value, c => c with { HistoryImageLoadConcurrency = value }); }
}
