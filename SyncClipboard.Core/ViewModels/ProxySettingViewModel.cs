using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Models;

namespace SyncClipboard.Core.ViewModels;

public partial class ProxySettingViewModel : ObservableObject
{
    public static IEnumerable<LocaleString<ProxyType>> Types { get; } =
    [
        new(ProxyType.None, "None"),
        new(ProxyType.System, "System"),
        new(ProxyType.Custom, "Custom"),
    ];

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAddressEnabled))]
    public partial LocaleString<ProxyType> SelectedType { get; set; } = Types.First();
    [ObservableProperty]
    public partial string Address { get; set; } = "";
    public bool IsAddressEnabled => SelectedType.Key == ProxyType.Custom;

    [RelayCommand]
    private void Confirm() { }
}
