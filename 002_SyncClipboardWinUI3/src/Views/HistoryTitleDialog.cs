/*
 * Shows a dialog for entering a history title and exposes what was typed through Text. Confirming
 * runs HistoryTitles.Normalize only as a check and discards its result. If it throws a
 * HistoryTitleValidationException, the dialog stays open, a matching message appears under the
 * input, and focus returns to the box.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core.I18n;
using SyncClipboard.Shared.Utilities;

namespace SyncClipboard.WinUI3.Views;

public sealed class HistoryTitleDialog : ContentDialog
{
    private readonly TextBox _input;

    /// <summary>
    /// Reads the text box directly, so this is the raw typed text rather than the output of
    /// Normalize.
    /// </summary>
    public string Text => _input.Text ?? string.Empty;

    public HistoryTitleDialog(string title, string? currentTitle)
    {
        Title = title;
        PrimaryButtonText = Strings.Confirm;
        CloseButtonText = Strings.Cancel;
        DefaultButton = ContentDialogButton.Primary;

        _input = new TextBox { Text = currentTitle ?? string.Empty };
        var message = new TextBlock
        {
            Visibility = Visibility.Collapsed,
            TextWrapping = TextWrapping.Wrap,
        };

        Content = new StackPanel
        {
            MaxWidth = 340,
            Spacing = 12,
            Children = { _input, message },
        };

        Opened += (_, _) =>
        {
            _input.Focus(FocusState.Programmatic);
            _input.SelectAll();
        };

        PrimaryButtonClick += (_, args) =>
        {
            try
            {
                HistoryTitles.Normalize(Text);
            }
            catch (HistoryTitleValidationException ex)
            {
                args.Cancel = true;
                // Any error value other than the three listed falls back to the invalid-character
                // message. The too-long message is formatted with MaxLength.
                message.Text = ex.Error switch
                {
                    HistoryTitleError.TooLong => string.Format(Strings.HistoryTitleTooLong, HistoryTitles.MaxLength),
                    HistoryTitleError.LineBreak => Strings.HistoryTitleLineBreak,
                    HistoryTitleError.ControlCharacter => Strings.HistoryTitleControlCharacter,
                    _ => Strings.HistoryTitleInvalidCharacter,
                };
                message.Visibility = Visibility.Visible;
                _input.Focus(FocusState.Programmatic);
            }
        };
    }
}
