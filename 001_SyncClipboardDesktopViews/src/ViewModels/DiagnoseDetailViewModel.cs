using System.Text;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SyncClipboard.Desktop.ViewModels;

public partial class DiagnoseDetailViewModel : ObservableObject
{
    [ObservableProperty] public partial bool ShowString { get; set; }
    [ObservableProperty] public partial string StringText { get; set; } = "";
    [ObservableProperty] public partial bool ShowEncodings { get; set; }
    [ObservableProperty] public partial string AnsiText { get; set; } = "";
    [ObservableProperty] public partial string Utf8Text { get; set; } = "";
    [ObservableProperty] public partial string Utf16Text { get; set; } = "";
    [ObservableProperty] public partial string Utf32Text { get; set; } = "";
    [ObservableProperty] public partial bool ShowNumbers { get; set; }
    [ObservableProperty] public partial string Int32Text { get; set; } = "";
    [ObservableProperty] public partial string UInt32Text { get; set; } = "";
    [ObservableProperty] public partial bool ShowImage { get; set; }
    [ObservableProperty] public partial IImage? Image { get; set; }

    /// <summary>Reads the clipboard's data in the format named <paramref name="format"/> and shows what it can be.</summary>
    public async Task Init(string? format)
    {
        // The frame keeps the page, so a second visit starts from what the first one showed.
        ShowString = ShowEncodings = ShowNumbers = ShowImage = false;
        Image = null;
        using var data = await DiagnoseViewModel.Clipboard.TryGetDataAsync();
        var dataFormat = data?.Formats.FirstOrDefault(f => f.ToString() == format);
        var item = dataFormat is null ? null : data!.Items.FirstOrDefault(i => i.Formats.Contains(dataFormat));
        switch (item is null ? null : await item.TryGetRawAsync(dataFormat!))
        {
            case string text:
                StringText = text;
                ShowString = true;
                // Avalonia hands text over decoded; its bytes are taken as UTF-8, the form X11 passes text in.
                ShowBytes(Encoding.UTF8.GetBytes(text));
                break;
            case byte[] bytes:
                ShowBytes(bytes);
                break;
            case Bitmap bitmap:
                Image = bitmap;
                ShowImage = true;
                break;
        }
    }

    private void ShowBytes(byte[] bytes)
    {
        // "ANSI" is Latin-1 here: .NET on Linux has no system ANSI code page without extra packages.
        AnsiText = Encoding.Latin1.GetString(bytes);
        Utf8Text = Encoding.UTF8.GetString(bytes);
        Utf16Text = Encoding.Unicode.GetString(bytes);
        Utf32Text = Encoding.UTF32.GetString(bytes);
        ShowEncodings = true;
        if (bytes.Length == 4)
        {
            Int32Text = BitConverter.ToInt32(bytes).ToString();
            UInt32Text = BitConverter.ToUInt32(bytes).ToString();
            ShowNumbers = true;
        }
        try
        {
            Image = new Bitmap(new MemoryStream(bytes));
            ShowImage = true;
        }
        catch (Exception)
        {
            // Not an image: the encodings are all it shows.
        }
    }
}
