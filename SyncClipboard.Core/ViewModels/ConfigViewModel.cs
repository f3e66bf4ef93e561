using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using SyncClipboard.Core.Commons;

namespace SyncClipboard.Core.ViewModels;

/// <summary>A view model whose settings are read from and written to the config section <typeparamref name="T"/>.</summary>
public abstract class ConfigViewModel<T>(ConfigManager configManager) : ObservableObject where T : class, new()
{
    protected T Config => configManager.GetConfig<T>();

    /// <summary>Writes the changed section and tells the bindings of the setting <paramref name="name"/>.</summary>
    protected void Set(Func<T, T> change, [CallerMemberName] string name = "")
    {
        configManager.Update(change);
        OnPropertyChanged(name);
    }

    /// <summary>A cleared number box gives NaN: the setting keeps its value and the box shows it again.</summary>
    protected void Set(double value, Func<T, T> change, [CallerMemberName] string name = "")
    {
        if (double.IsNaN(value))
            OnPropertyChanged(name);
        else
            Set(change, name);
    }
}
