/*
 * Tests the diagnose page, which lists the formats now on the clipboard and opens a detail page
 * for one of them. Each test first puts content on the clipboard through the main window's
 * clipboard. It then opens the list or the detail page and waits until the view models have read
 * that content, because the pages read the clipboard asynchronously. The detail view model shows a
 * format in up to four ways: as a string, as text in several encodings, as an image or as numbers.
 * Its Show flags tell which of these apply.
 */
using Avalonia;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Input.Platform;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.ViewModels;

namespace SyncClipboard.Desktop.Tests;

public class DiagnoseTests
{
    private static IClipboard Clipboard => App.Current.MainWindow.Clipboard!;

    /// <summary>
    /// Shows the window, goes to the diagnose page and then one level deeper, passing the format
    /// name as the parameter. It takes the view model from whatever page the frame now shows. It
    /// then polls until the caller's condition holds, which marks the end of the asynchronous load.
    /// </summary>
    private static async Task<DiagnoseDetailViewModel> OpenDetail(string format, Func<DiagnoseDetailViewModel, bool> shown)
    {
        var window = App.Current.MainWindow;
        window.Show();
        window.NavigateTo(PageDefinition.Diagnose);
        window.NavigateToNextLevel(new PageDefinition("DiagnoseDetail", "DiagnoseDetail", null), format);
        var viewModel = (DiagnoseDetailViewModel)TestUi.Page.DataContext!;
        await TestUi.Until(() => shown(viewModel));
        return viewModel;
    }

    [AvaloniaFact]
    public async Task TheListShowsTheClipboardsFormatsAndFollowsIt()
    {
        await Clipboard.SetTextAsync("hello");
        App.Current.MainWindow.Show();
        App.Current.MainWindow.NavigateTo(PageDefinition.Diagnose);
        var viewModel = App.Current.Services.GetRequiredService<DiagnoseViewModel>();
        await TestUi.Until(() => viewModel.Types.Any());
        // Setting text leaves exactly one entry, named by its universal format.
        Assert.Equal(["Universal: Text"], viewModel.Types);

        viewModel.AutoRefresh = true;
        // Setting a value replaces what the clipboard held, so the list that follows it must end
        // up with only this platform format.
        await Clipboard.SetValueAsync(DataFormat.CreateBytesPlatformFormat("application/x-test"), [1, 2]);
        await TestUi.Until(() => viewModel.Types.First() != "Universal: Text");
        viewModel.AutoRefresh = false;
        Assert.Equal(["Platform: application/x-test"], viewModel.Types);
    }

    [AvaloniaFact]
    public async Task TheDetailPageShowsTextAsStringAndInEachEncoding()
    {
        await Clipboard.SetTextAsync("Grüße");
        var viewModel = await OpenDetail("Universal: Text", vm => vm.ShowEncodings);
        Assert.True(viewModel.ShowString);
        Assert.False(viewModel.ShowImage || viewModel.ShowNumbers);
        // The string and the UTF-8 view agree. In UTF-8, ü and ß take two bytes each, and the ANSI
        // view shows one character per byte, so each of those letters turns into two characters
        // there.
        Assert.Equal(["Grüße", "Grüße", "GrÃ¼Ã\u009fe"], [viewModel.StringText, viewModel.Utf8Text, viewModel.AnsiText]);
        // Reading the same bytes as UTF-16 pairs them up two at a time, so the result cannot match
        // the original text.
        Assert.NotEqual("Grüße", viewModel.Utf16Text);
    }

    [AvaloniaFact]
    public async Task TheDetailPageShowsImagesNumbersAndNothingForAVanishedFormat()
    {
        // Builds a real 3 by 2 PNG, so the detail page has actual bytes to decode into a bitmap.
        using var bitmap = new WriteableBitmap(new PixelSize(3, 2), new Vector(96, 96), PixelFormat.Bgra8888);
        var png = new MemoryStream();
        bitmap.Save(png, new PngBitmapEncoderOptions());
        await Clipboard.SetValueAsync(DataFormat.CreateBytesPlatformFormat("image/png"), png.ToArray());
        var viewModel = await OpenDetail("Platform: image/png", vm => vm.ShowImage);
        Assert.True(viewModel.ShowEncodings);
        // A width of 3 shows that the image was decoded from these exact bytes.
        Assert.Equal(3, ((Bitmap)viewModel.Image!).PixelSize.Width);

        // The frame keeps the page: the next format replaces what the last one showed.
        await Clipboard.SetValueAsync(DataFormat.CreateBytesPlatformFormat("application/x-number"), [0xFF, 0xFF, 0xFF, 0xFF]);
        viewModel = await OpenDetail("Platform: application/x-number", vm => vm.ShowNumbers);
        // All four bytes are 0xFF. Read as a signed 32-bit integer that is -1; read as unsigned it
        // is 2^32 - 1, which is 4294967295.
        Assert.Equal(["-1", "4294967295"], [viewModel.Int32Text, viewModel.UInt32Text]);
        Assert.False(viewModel.ShowImage || viewModel.ShowString);

        // The PNG is no longer on the clipboard, so loading that format again leaves every view
        // switched off.
        await viewModel.Init("Platform: image/png");
        Assert.False(viewModel.ShowImage || viewModel.ShowEncodings || viewModel.ShowNumbers);
    }
}
