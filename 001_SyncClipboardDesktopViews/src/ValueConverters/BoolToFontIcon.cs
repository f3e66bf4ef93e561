using System.Globalization;
using Avalonia.Data.Converters;

namespace SyncClipboard.Desktop.ValueConverters;

/// <summary>A service's running state to its status glyph, chosen by Core's Converter.</summary>
public class BoolToFontIcon : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => Core.ViewModels.Converter.ServiceStatusToFontIcon(value is true);

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
