using Avalonia.Data.Converters;
using FluentAvalonia.UI.Controls;
using SyncClipboard.Core.Models;

namespace SyncClipboard.Desktop.ValueConverters;

public static class ConvertMethod
{
    /// <summary>A Core status severity to the info bar's severity of the same name.</summary>
    public static readonly IValueConverter ConvertSeverity =
        new FuncValueConverter<StatusSeverity, FAInfoBarSeverity>(severity => (FAInfoBarSeverity)severity);
}
