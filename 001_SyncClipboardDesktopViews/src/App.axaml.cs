/*
 * Starts the desktop app once the framework is ready. It builds the shared service container with
 * this platform's services, hooks every number box so a cleared entry shows its setting again, and
 * starts the account switcher and hotkeys. It then follows the theme setting and shows the main
 * window unless the user chose to start hidden. Everything after the build reaches services
 * through AppCore.Current, so the build must come first.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Microsoft.Extensions.DependencyInjection;
using Avalonia.Styling;
using Avalonia.Threading;
using FluentAvalonia.UI.Controls;
using SyncClipboard.Core;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Core.Utilities;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Desktop.ViewModels;
using SyncClipboard.Desktop.Views;

namespace SyncClipboard.Desktop;

public partial class App : Application
{
    public static new App Current => (App)Application.Current!;

    /// <summary>
    /// Reads AppCore.Current, which throws until AppCore.Build has run in
    /// OnFrameworkInitializationCompleted.
    /// </summary>
    public IServiceProvider Services => AppCore.Current.Services;

    public MainWindow MainWindow { get; private set; } = null!;

    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        AppCore.Build(ConfigurePlatformServices);
        // A cleared number box gives null (NumericUpDown) or NaN (FANumberBox); its setting keeps its value, which the
        // box shows again when it is left.
        InputElement.LostFocusEvent.AddClassHandler<NumericUpDown>((box, _) => { if (box.Value is null) ShowSettingAgain(box, NumericUpDown.ValueProperty); });
        InputElement.LostFocusEvent.AddClassHandler<FANumberBox>((box, _) => { if (double.IsNaN(box.Value)) ShowSettingAgain(box, FANumberBox.ValueProperty); });
        Services.GetRequiredService<NetworkAccountSwitchService>().Start();
        Services.GetRequiredService<HotkeyManager>().Start();
        // The same singleton instance that IMainWindow resolves to, so pages and dialogs reach
        // this window.
        MainWindow = Services.GetRequiredService<MainWindow>();
        var configManager = Services.GetRequiredService<ConfigManager>();
        // Maps the theme setting onto Avalonia's variants; ThemeType.System falls to the default
        // arm, which follows the OS theme.
        configManager.ListenConfig<ProgramConfig>(config => RequestedThemeVariant = config.Theme switch
        {
            ThemeType.Light => ThemeVariant.Light,
            ThemeType.Dark => ThemeVariant.Dark,
            _ => ThemeVariant.Default,
        });
        // With no main window given, the lifetime starts without showing one.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop
            && !configManager.GetConfig<ProgramConfig>().HideWindowOnStartUp)
        {
            desktop.MainWindow = MainWindow;
        }
        // Checks for updates only when the check at start is switched on.
        Services.GetRequiredService<AboutViewModel>().CheckUpdateAtStartUp();
        base.OnFrameworkInitializationCompleted();
    }

    /// <summary>
    /// Posted, so it runs after the focus change has been handled; UpdateTarget then copies the
    /// bound setting back into the box, e.g. a cleared box bound to 3 shows 3 again.
    /// </summary>
    private static void ShowSettingAgain(AvaloniaObject box, AvaloniaProperty property) =>
        Dispatcher.UIThread.Post(() => BindingOperations.GetBindingExpressionBase(box, property)?.UpdateTarget());

    private static void ConfigurePlatformServices(IServiceCollection services)
    {
        services.AddSingleton<MainWindow>();
        // Forwards to the MainWindow singleton, so both types give one window instance.
        services.AddSingleton<IMainWindow>(sp => sp.GetRequiredService<MainWindow>());
        services.AddSingleton<DiagnoseViewModel>();
        services.AddSingleton<IMainWindowDialog, MainWindowDialog>();
        // Registered once per interface, so import and export each get their own
        // HistoryDialogPresenter instance.
        services.AddSingleton<IHistoryImportDialog, HistoryDialogPresenter>();
        services.AddSingleton<IHistoryExportDialog, HistoryDialogPresenter>();
        // Hotkeys on this desktop go through X11 key grabs.
        services.AddSingleton<IHotkeyRegistry, X11HotkeyRegistry>();
        // Transient: every resolution builds a new dialog.
        services.AddTransient<IHotkeyExceptionDialog, HotkeyExceptionDialog>();
    }
}
