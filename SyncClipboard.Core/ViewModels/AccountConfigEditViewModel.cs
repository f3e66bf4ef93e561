using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.ViewModels;

public partial class AccountConfigEditViewModel : ObservableObject
{
    [ObservableProperty]
    public partial bool HasError { get; set; }
    [ObservableProperty]
    public partial string? ErrorMessage { get; set; }
    [ObservableProperty]
    public partial IEnumerable<PropertyInputViewModel> Properties { get; set; } = [];
    [ObservableProperty]
    public partial bool IsTesting { get; set; }
    [ObservableProperty]
    public partial bool IsTestPending { get; set; } = true;
    [ObservableProperty]
    public partial bool IsTestSuccess { get; set; }
    [ObservableProperty]
    public partial bool IsTestFailed { get; set; }
    public bool CanCancelTest => IsTesting;

    public void LoadProperties(AccountConfig accountConfig) { }

    [RelayCommand]
    private void Confirm() { }
    [RelayCommand]
    private void TestConnection() { }
    [RelayCommand]
    private void CancelTest() { }
}
