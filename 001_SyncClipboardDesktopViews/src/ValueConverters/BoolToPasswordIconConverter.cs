using System.Globalization;
using Avalonia.Data.Converters;

namespace SyncClipboard.Desktop.ValueConverters;

/// <summary>Whether a password is shown, to the glyph of the button that shows or hides it.</summary>
public class BoolToPasswordIconConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => value is true ? "\uED1A" : "\uE7B3";

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
