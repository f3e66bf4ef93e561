using CommunityToolkit.Mvvm.ComponentModel;

namespace SyncClipboard.Core.ViewModels;

/// <summary>One input of the account edit page: a property of the account type.</summary>
public partial class PropertyInputViewModel : ObservableObject
{
    public string DisplayName { get; init; } = "";
    public string? Description { get; init; }
    public string? Placeholder { get; init; }
    public bool IsStringType { get; init; }
    public bool IsPasswordType { get; init; }
    public bool IsIntegerType { get; init; }
    public bool IsDoubleType { get; init; }
    public bool IsBoolType { get; init; }

    [ObservableProperty]
    public partial string? ErrorMessage { get; set; }
    [ObservableProperty]
    public partial string? Value { get; set; }
    [ObservableProperty]
    public partial decimal? NumericValue { get; set; }
    [ObservableProperty]
    public partial bool? BoolValue { get; set; }
}
