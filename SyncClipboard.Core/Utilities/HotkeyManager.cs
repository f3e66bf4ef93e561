using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Models.Keyboard;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Core.Utilities;

/// <summary>A command of the program that a hotkey runs.</summary>
public record UniqueCommand(string Id, string Name, Hotkey DefaultHotkey, Action Command);

/// <summary>A group of commands, shown under its name and glyph.</summary>
public record CommandCollection(string Name, string FontIcon, IReadOnlyList<UniqueCommand> Commands);

/// <summary>
/// The hotkey service: the program's commands with their default hotkeys and the user's hotkeys from the user
/// config, registered with the desktop system. While a program of the exception list is active, hotkeys do nothing.
/// </summary>
public class HotkeyManager
{
    private readonly ConfigManager _configManager;
    private readonly IHotkeyRegistry _registry;
    private readonly ServiceStatusViewModel _serviceStatus;
    private readonly List<Hotkey> _registered = [];
    private readonly HashSet<string> _failed = [];
    private string? _registryError;
    private bool _suspended;

    public IReadOnlyList<CommandCollection> Collections { get; }

    /// <summary>Raised after the hotkeys or their registration changed.</summary>
    public event Action? Changed;

    public HotkeyManager(ConfigManager configManager, IHotkeyRegistry registry, ServiceStatusViewModel serviceStatus, IServiceProvider services)
    {
        _configManager = configManager;
        _registry = registry;
        _serviceStatus = serviceStatus;
        Collections =
        [
            new(Strings.General, "\uE770",
                [new("ShowMainWindow", Strings.ShowMainWindow, new(Key.LeftCtrl, Key.LeftAlt, Key.M), () => services.GetRequiredService<IMainWindow>().Show())]),
            new(Strings.ClipboardSyncing, "\uE117",
                [new("SwitchSyncing", Strings.SwitchSyncing, new(Key.LeftCtrl, Key.LeftAlt, Key.S),
                    () => configManager.Update<SyncConfig>(config => config with { SyncEnabled = !config.SyncEnabled }))]),
        ];
    }

    private IEnumerable<UniqueCommand> Commands => Collections.SelectMany(collection => collection.Commands);

    public Hotkey GetHotkey(string id) => _configManager.GetConfig<HotkeyConfig>().Hotkeys.GetValueOrDefault(id)
        ?? Commands.First(command => command.Id == id).DefaultHotkey;

    /// <summary>True when the command's hotkey could not be registered.</summary>
    public bool HasError(string id) => _failed.Contains(id);

    /// <summary>
    /// A hotkey can be set for a command when it holds a modifier and one normal key and no other command has it.
    /// </summary>
    public bool CanSet(string id, Hotkey hotkey) =>
        hotkey.Keys.Any(Hotkey.IsModifier) && hotkey.Keys.Count(key => !Hotkey.IsModifier(key)) == 1
        && !Commands.Any(command => command.Id != id && GetHotkey(command.Id) == hotkey);

    public void Start()
    {
        try
        {
            _registry.Start();
            _registryError = null;
        }
        catch (Exception e) when (e is InvalidOperationException or DllNotFoundException)
        {
            _registryError = e.Message;
        }
        RegisterAll();
    }

    public void SetHotkey(string id, Hotkey hotkey)
    {
        _configManager.Update<HotkeyConfig>(config => config with { Hotkeys = new(config.Hotkeys) { [id] = hotkey } });
        RegisterAll();
    }

    /// <summary>Puts the command back to its default hotkey.</summary>
    public void Reset(string id)
    {
        _configManager.Update<HotkeyConfig>(config => config with { Hotkeys = config.Hotkeys.Where(pair => pair.Key != id).ToDictionary() });
        RegisterAll();
    }

    public void AddException(string windowClass) => _configManager.Update<HotkeyConfig>(config =>
        config.ExceptionApps.Contains(windowClass) ? config : config with { ExceptionApps = [.. config.ExceptionApps, windowClass] });

    /// <summary>Releases the hotkeys while keys are captured, so that the capturing window gets them.</summary>
    public void Suspend()
    {
        _suspended = true;
        RegisterAll();
    }

    public void Resume()
    {
        _suspended = false;
        RegisterAll();
    }

    private void RegisterAll()
    {
        _registered.ForEach(_registry.Unregister);
        _registered.Clear();
        if (_suspended)
            return;
        _failed.Clear();
        foreach (var command in Commands)
        {
            var hotkey = GetHotkey(command.Id);
            if (_registryError is null && _registry.Register(hotkey, () => Run(command)))
                _registered.Add(hotkey);
            else
                _failed.Add(command.Id);
        }
        var failed = Commands.Where(command => _failed.Contains(command.Id)).Select(command => $"{command.Name} ({GetHotkey(command.Id)})");
        _serviceStatus.SetStatus(Strings.GlobalHotkeys, _registryError is null,
            _registryError ?? (_failed.Count == 0 ? null : string.Format(Strings.HotkeyRegisterFailed, string.Join(", ", failed))));
        Changed?.Invoke();
    }

    private void Run(UniqueCommand command)
    {
        var activeWindow = _registry.ActiveWindowClass();
        if (activeWindow is null || !_configManager.GetConfig<HotkeyConfig>().ExceptionApps.Contains(activeWindow, StringComparer.OrdinalIgnoreCase))
            command.Command();
    }
}
