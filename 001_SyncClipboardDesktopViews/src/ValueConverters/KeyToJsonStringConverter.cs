using System.Globalization;
using System.Text.Json;
using Avalonia.Data.Converters;
using SyncClipboard.Core.Models.Keyboard;

namespace SyncClipboard.Desktop.ValueConverters;

/// <summary>A key to its name, as the user config's JSON writes it, for the key caps.</summary>
public class KeyToJsonStringConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => value is Key key ? JsonSerializer.Serialize(key).Trim('"') : null;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
