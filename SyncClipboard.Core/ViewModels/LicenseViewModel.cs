/*
 * Holds the license text shown on the license page, empty until set.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace SyncClipboard.Core.ViewModels;

public partial class LicenseViewModel : ObservableObject
{
    [ObservableProperty]
    public partial string License { get; set; } = "";
}
