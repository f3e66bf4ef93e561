/*
 * Turns one account property and its stored text into an editable value for the account edit page,
 * and turns the edit back into text. The constructor parses the text into whichever of Value,
 * NumericValue or BoolValue fits the property's type. Text reads that same field back as
 * invariant-culture text. Validate checks Text against the property's required and URL rules and
 * sets ErrorMessage.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.ViewModels;

/// <summary>One input of the account edit page: a property of the account type.</summary>
public partial class PropertyInputViewModel : ObservableObject
{
    public AccountProperty Property { get; }
    public string DisplayName => Property.DisplayName;
    public string? Description => Property.Description;
    public string? Placeholder => Property.Placeholder;
    /// <summary>
    /// Password strings are left out here, so a password property shows only the password input and
    /// never the plain one.
    /// </summary>
    public bool IsStringType => Property.Type == typeof(string) && !Property.IsPassword;
    public bool IsPasswordType => Property.IsPassword;
    public bool IsIntegerType => Property.Type == typeof(int);
    public bool IsDoubleType => Property.Type == typeof(double);
    public bool IsBoolType => Property.Type == typeof(bool);

    [ObservableProperty]
    public partial string? ErrorMessage { get; set; }
    [ObservableProperty]
    public partial string? Value { get; set; }
    [ObservableProperty]
    public partial decimal? NumericValue { get; set; }
    [ObservableProperty]
    public partial bool? BoolValue { get; set; }

    /// <summary>An input for <paramref name="property"/> holding its stored text.</summary>
    public PropertyInputViewModel(AccountProperty property, string text)
    {
        Property = property;
        // Property must be assigned before these checks, because they all read it. Unparsable text
        // falls back: for a bool, "yes" gives false; for a number, "abc" gives null and an empty
        // box.
        if (IsBoolType)
            BoolValue = bool.TryParse(text, out var value) && value;
        else if (IsIntegerType || IsDoubleType)
            NumericValue = decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : null;
        else
            Value = text;
    }

    /// <summary>The value as it is stored.</summary>
    public string Text => IsBoolType ? (BoolValue == true).ToString()
        : IsIntegerType || IsDoubleType ? NumericValue?.ToString(CultureInfo.InvariantCulture) ?? ""
        : Value?.Trim() ?? "";

    /// <summary>Checks the value and puts the reason it is refused on <see cref="ErrorMessage"/>.</summary>
    public bool Validate()
    {
        var text = Text;
        ErrorMessage = Property.IsRequired && text.Length == 0 ? Strings.RequiredField
            : Property.IsUrl && text.Length > 0 && !(Uri.TryCreate(text, UriKind.Absolute, out var uri) && uri.Scheme is "http" or "https") ? Strings.InvalidUrl
            : null;
        return ErrorMessage is null;
    }
}
