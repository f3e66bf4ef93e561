using System.Text.Json;
using System.Text.Json.Nodes;

namespace SyncClipboard.Core.Commons;

/// <summary>
/// The user config file: one JSON object whose sections are the records of
/// SyncClipboard.Core.Models.UserConfigs, each stored under its type name.
/// </summary>
public class ConfigManager
{
    private static readonly JsonSerializerOptions JsonOptions = new() { WriteIndented = true };
    private readonly object _lock = new();
    private JsonObject _root;

    private readonly string? _path;

    /// <summary>The file; with none given, Env.UserConfigFile, so it follows a move of the app data or the config.</summary>
    public string Path => _path ?? Env.UserConfigFile;

    /// <summary>Raised after a section is written, with the section's type.</summary>
    public event Action<Type>? ConfigChanged;

    public ConfigManager(string? path = null)
    {
        _path = path;
        _root = Load(Path);
        if (!File.Exists(Path))
            Save();
    }

    private static JsonObject Load(string path)
    {
        try
        {
            if (File.Exists(path) && JsonNode.Parse(File.ReadAllText(path)) is JsonObject root)
                return root;
        }
        catch (JsonException) { }
        return [];
    }

    public T GetConfig<T>() where T : class, new()
    {
        lock (_lock)
        {
            try
            {
                return _root[typeof(T).Name]?.Deserialize<T>(JsonOptions) ?? new T();
            }
            catch (JsonException)
            {
                return new T();
            }
        }
    }

    public void SetConfig<T>(T config) where T : class, new() => Update<T>(_ => config);

    private void Save()
    {
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path)!);
        File.WriteAllText(Path, _root.ToJsonString(JsonOptions));
    }

    /// <summary>Reads a section, changes it and writes it back, with no other write in between.</summary>
    public void Update<T>(Func<T, T> change) where T : class, new()
    {
        lock (_lock)
        {
            _root[typeof(T).Name] = JsonSerializer.SerializeToNode(change(GetConfig<T>()), JsonOptions);
            Save();
        }
        ConfigChanged?.Invoke(typeof(T));
    }

    /// <summary>Calls <paramref name="action"/> with the section now and each time it is written.</summary>
    public void ListenConfig<T>(Action<T> action) where T : class, new()
    {
        action(GetConfig<T>());
        ConfigChanged += type =>
        {
            if (type == typeof(T))
                action(GetConfig<T>());
        };
    }
}
