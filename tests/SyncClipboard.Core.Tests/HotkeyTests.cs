/*
 * Exercises the global hotkey feature through the real service container, with a fake registry in
 * place of the desktop system's hotkey API. The fake lets a test see which hotkeys are registered
 * and fire a handler directly. Each test builds a fresh container with Start, which points the
 * config at its own temp file and starts HotkeyManager before any view model is fetched.
 * HotkeyViewModel is used for editing, ConfigManager for what was stored, and
 * SyncConfig.SyncEnabled shows whether the SwitchSyncing command ran.
 */
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Models.Keyboard;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Core.Tests;

public class HotkeyTests
{
    // The desktop system's hotkeys, in place of X11: it refuses the hotkeys listed, and a test presses a hotkey.
    private class Registry(params Hotkey[] refused) : IHotkeyRegistry
    {
        /// <summary>
        /// The hotkeys currently registered; a test calls a value to act as the user pressing that
        /// hotkey.
        /// </summary>
        public Dictionary<Hotkey, Action> Handlers { get; } = [];
        public string? ActiveWindow { get; set; }
        public void Start() { }
        /// <summary>
        /// Fails for a refused hotkey or one already held, since TryAdd returns false on a
        /// duplicate key; a false result is what the service treats as a failed registration.
        /// </summary>
        public bool Register(Hotkey hotkey, Action handler) => !refused.Contains(hotkey) && Handlers.TryAdd(hotkey, handler);
        public void Unregister(Hotkey hotkey) => Handlers.Remove(hotkey);
        /// <summary>
        /// Hands back whatever the test put in ActiveWindow (null until set), so the exception-list
        /// check sees the window class the test chooses.
        /// </summary>
        public string? ActiveWindowClass() => ActiveWindow;
    }

    private class ExceptionDialog : IHotkeyExceptionDialog
    {
        /// <summary>
        /// Acts as the user entering a program name; the surrounding spaces let the exception-list
        /// test check that the stored name is trimmed to "Firefox".
        /// </summary>
        public Task<string?> ShowAsync() => Task.FromResult<string?>(" Firefox ");
    }

    /// <summary>
    /// Default hotkeys of the sync switch and of showing the main window, as the assertions below
    /// expect them.
    /// </summary>
    private static readonly Hotkey SyncDefault = new(Key.LeftCtrl, Key.LeftAlt, Key.S);
    private static readonly Hotkey ShowDefault = new(Key.LeftCtrl, Key.LeftAlt, Key.M);

    // The program's container with the registry, its config in a file of its own, and the hotkey service started.
    private static (IServiceProvider, string ConfigFile) Start(Registry registry)
    {
        // Every call gets a new temp directory, so no two tests share a config file.
        var configFile = Path.Combine(Directory.CreateTempSubdirectory().FullName, "config.json");
        var services = new ServiceCollection();
        AppCore.ConfigureServices(services);
        // Added after ConfigureServices, so these later singletons are the ones GetRequiredService
        // returns.
        services.AddSingleton(new ConfigManager(configFile));
        services.AddSingleton<IHotkeyRegistry>(registry);
        services.AddSingleton<IHotkeyExceptionDialog, ExceptionDialog>();
        var provider = services.BuildServiceProvider();
        // Registers the configured hotkeys with the fake registry; the tests read
        // registry.Handlers right after, so this must come first.
        provider.GetRequiredService<HotkeyManager>().Start();
        return (provider, configFile);
    }

    private static bool SyncEnabled(IServiceProvider services) => services.GetRequiredService<ConfigManager>().GetConfig<SyncConfig>().SyncEnabled;

    [Fact]
    public void HotkeySavedForACommandIsStoredRegisteredAndRunsItUntilResetToTheDefault()
    {
        var registry = new Registry();
        var (services, configFile) = Start(registry);
        var viewModel = services.GetRequiredService<HotkeyViewModel>();
        Assert.Equal([Strings.General, Strings.ClipboardSyncing], viewModel.ExceptCommands.Select(collection => collection.Name));
        Assert.Equal(new UniqueCommandViewModel("SwitchSyncing", Strings.SwitchSyncing, SyncDefault, false), viewModel.ExceptCommands.Last().Commands.Single());

        // Keys are given with the normal key first, and the saved hotkey must still equal this
        // value.
        var hotkey = new Hotkey(Key.Y, Key.LeftShift, Key.LeftCtrl);
        viewModel.EditingHotkey = Hotkey.Nothing;
        viewModel.EditingCmdId = "SwitchSyncing";
        viewModel.EditingHotkey = hotkey;
        // True here for a valid, unused combination; the next test shows it false for every
        // refused one.
        Assert.True(viewModel.StartCapturing);
        viewModel.SaveCommand.Execute(null);

        Assert.Equal(hotkey, viewModel.ExceptCommands.Last().Commands.Single().Hotkey);
        // A new ConfigManager reads the file again, so this proves the hotkey reached disk and not
        // only memory.
        Assert.Equal(hotkey, new ConfigManager(configFile).GetConfig<HotkeyConfig>().Hotkeys["SwitchSyncing"]);
        // The old default of SwitchSyncing is gone from the registry; only ShowDefault and the new
        // hotkey remain.
        Assert.True(registry.Handlers.Keys.ToHashSet().SetEquals([ShowDefault, hotkey]));
        var wasEnabled = SyncEnabled(services);
        // Calling the handler runs the command, which flips SyncEnabled.
        registry.Handlers[hotkey]();
        Assert.Equal(!wasEnabled, SyncEnabled(services));

        // Reset puts the default back both in the view model and in the registry, replacing the
        // custom hotkey.
        viewModel.CmdReset.Execute("SwitchSyncing");
        Assert.Equal(SyncDefault, viewModel.ExceptCommands.Last().Commands.Single().Hotkey);
        Assert.True(registry.Handlers.Keys.ToHashSet().SetEquals([ShowDefault, SyncDefault]));
    }

    [Fact]
    public void HotkeyWithoutAModifierOrANormalKeyOrTakenByAnotherCommandIsRefused()
    {
        var (services, _) = Start(new Registry());
        var viewModel = services.GetRequiredService<HotkeyViewModel>();
        viewModel.EditingCmdId = "SwitchSyncing";
        // Cases: a normal key alone, modifiers alone, two normal keys with a modifier, and the
        // hotkey already held by the show-window command.
        foreach (var refused in new Hotkey[] { new(Key.Y), new(Key.LeftCtrl, Key.LeftAlt), new(Key.LeftCtrl, Key.X, Key.Y), ShowDefault })
        {
            viewModel.EditingHotkey = refused;
            Assert.True(viewModel.IsEditingHotkeyError);
            Assert.False(viewModel.StartCapturing);
            // Saving while in error changes nothing; the stored hotkey stays at the default.
            viewModel.SaveCommand.Execute(null);
            Assert.Equal(SyncDefault, viewModel.ExceptCommands.Last().Commands.Single().Hotkey);
        }
        // The command's own current hotkey does not count as taken.
        viewModel.EditingHotkey = SyncDefault;
        Assert.False(viewModel.IsEditingHotkeyError);
    }

    [Fact]
    public async Task HotkeyDoesNothingWhileAProgramOfTheExceptionListIsActive()
    {
        var registry = new Registry();
        var (services, _) = Start(registry);
        // Cast to IAsyncRelayCommand so the test can await the dialog result being stored before
        // reading the config.
        await ((CommunityToolkit.Mvvm.Input.IAsyncRelayCommand)services.GetRequiredService<HotkeyViewModel>().CmdAddNewAppException).ExecuteAsync(null);
        Assert.Equal(["Firefox"], services.GetRequiredService<ConfigManager>().GetConfig<HotkeyConfig>().ExceptionApps);

        var wasEnabled = SyncEnabled(services);
        // Lower-case "firefox" still matches the stored "Firefox", so the handler runs but
        // SyncEnabled must not change; an unlisted window lets it flip.
        registry.ActiveWindow = "firefox";
        registry.Handlers[SyncDefault]();
        Assert.Equal(wasEnabled, SyncEnabled(services));
        registry.ActiveWindow = "Gedit";
        registry.Handlers[SyncDefault]();
        Assert.Equal(!wasEnabled, SyncEnabled(services));
    }

    [Fact]
    public void HotkeyThatCannotBeRegisteredMarksItsCommandAndTheServiceStatus()
    {
        // Refusing ShowDefault makes the registration at Start fail for the show-window command.
        var (services, _) = Start(new Registry(ShowDefault));
        Assert.True(services.GetRequiredService<HotkeyViewModel>().ExceptCommands.First().Commands.Single().EditError);
        var status = services.GetRequiredService<ServiceStatusViewModel>().GetStatus(Strings.GlobalHotkeys);
        // One failed hotkey does not stop the service; the error text names the command together
        // with its hotkey.
        Assert.True(status.IsRunning);
        Assert.Equal(string.Format(Strings.HotkeyRegisterFailed, $"{Strings.ShowMainWindow} ({ShowDefault})"), status.ErrorInfo);
    }
}
