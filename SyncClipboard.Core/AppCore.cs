/*
 * Builds the one service container the program uses. Core's services and view models are
 * registered first, then the platform's. The provider is published as Current before the start-up
 * steps run. Other code reaches services through AppCore.Current, which throws until Build has set
 * it.
 */
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Utilities;
using SyncClipboard.Core.Utilities.History;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Core;

/// <summary>
/// Builds and holds the program's service container: Core registers its services and view models,
/// the platform adds its own before the container is built.
/// </summary>
public class AppCore
{
    private static AppCore? _current;

    public static AppCore? TryGetCurrent() => _current;
    /// <summary>
    /// Throws before Build; TryGetCurrent returns null instead for callers that may run earlier.
    /// </summary>
    public static AppCore Current => _current ?? throw new InvalidOperationException("AppCore is not built yet.");

    public IServiceProvider Services { get; }
    public Logger Logger { get; }

    private AppCore(IServiceProvider services)
    {
        Services = services;
        // Resolved once here, so Logger is at hand without a lookup.
        Logger = services.GetRequiredService<Logger>();
    }

    public static void ConfigureServices(IServiceCollection services)
    {
        services.AddSingleton<ConfigManager>();
        services.AddSingleton<Logger>();
        services.AddSingleton<HistoryManager>();
        services.AddSingleton<AppHttpClient>();
        services.AddSingleton<UpdateChecker>();
        services.AddSingleton<NetworkAccountSwitchService>();
        services.AddSingleton<HotkeyManager>();

        services.AddSingleton<SyncSettingViewModel>();
        // Transient view models give each resolution a fresh instance; the singletons are shared
        // across pages.
        services.AddTransient<AccountConfigEditViewModel>();
        services.AddSingleton<CliboardAssistantViewModel>();
        services.AddSingleton<ClipboardAcquisitionRulesViewModel>();
        services.AddSingleton<HotkeyViewModel>();
        services.AddTransient<ProxySettingViewModel>();
        services.AddSingleton<ServiceStatusViewModel>();
        services.AddTransient<CurrentNetworkStatusViewModel>();
        services.AddSingleton<HistoryViewModel>();
        services.AddTransient<HistoryTagBarSettingsViewModel>();
        services.AddTransient<HistoryExportViewModel>();
        services.AddTransient<HistoryImportViewModel>();
        services.AddSingleton<AboutViewModel>();
        services.AddSingleton<SystemSettingViewModel>();
        services.AddSingleton<AdvancedSettingViewModel>();
        // Four keyed filter view models; the easy-copy image filter is the only one that cannot
        // exclude from history.
        AddFilter(services, SyncFilterSettingViewModel.ClipboardOwnerFilter, canExcludeFromHistory: true);
        AddFilter(services, SyncFilterSettingViewModel.TextFilter, canExcludeFromHistory: true);
        AddFilter(services, SyncFilterSettingViewModel.FileFilter, canExcludeFromHistory: true);
        AddFilter(services, SyncFilterSettingViewModel.EasyCopyImageFilter, canExcludeFromHistory: false);
    }

    private static void AddFilter(IServiceCollection services, string key, bool canExcludeFromHistory)
    {
        // Each lambda captures its own key, so resolving by a key returns the view model built for
        // that key, created once.
        services.AddKeyedSingleton(key, (sp, _) => new SyncFilterSettingViewModel(sp.GetRequiredService<ConfigManager>(), key, canExcludeFromHistory));
    }

    /// <summary>Builds the container with Core's services and the platform's, and makes it current.</summary>
    public static AppCore Build(Action<IServiceCollection> addPlatformServices)
    {
        var services = new ServiceCollection();
        ConfigureServices(services);
        // Added after Core's services, so where both register a type, a single resolution returns
        // the platform's, the last one registered.
        addPlatformServices(services);
        // Set before StartUp.Run, so code run during start-up can already reach Current.
        _current = new AppCore(services.BuildServiceProvider());
        StartUp.Run(_current.Services);
        return _current;
    }
}
