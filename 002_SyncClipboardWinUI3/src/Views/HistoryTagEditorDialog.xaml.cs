/*
 * Hosts a tag editor in a content dialog bound to the given view model, and runs the caller's save
 * callback when the primary button is pressed. A failed save keeps the dialog open and shows a
 * message through the view model's Error. A close with no button result while the editor has
 * changes is cancelled and turns the dialog into a discard prompt. Another such close from that
 * prompt restores the editor.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using SyncClipboard.Abstract;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.WinUI3.Controls;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views;

public sealed partial class HistoryTagEditorDialog : ContentDialog
{
    private readonly HistoryTagEditorViewModel _editor;
    private readonly Func<Task> _save;

    public HistoryTagEditorDialog(HistoryTagEditorViewModel editor, Func<Task> save)
    {
        _editor = editor;
        _save = save;
        InitializeComponent();
        DataContext = editor;
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        if (GetTemplateChild("BackgroundElement") is FrameworkElement background)
            background.HorizontalAlignment = HorizontalAlignment.Stretch;
    }

    private async void OnPrimaryButtonClick(
        ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // The deferral keeps the dialog open until the async save ends, and the finally block
        // releases it whether the save succeeds or fails.
        var deferral = args.GetDeferral();
        try
        {
            await _save();
        }
        catch (Exception e)
        {
            args.Cancel = true;
            // An ArgumentException shows the localized invalid-tags text. Any other exception
            // shows its own message.
            _editor.Error = e is ArgumentException ? Strings.HistoryTagsInvalid : e.Message;
        }
        finally
        {
            deferral.Complete();
        }
    }

    private void OnClosing(
        ContentDialog sender, ContentDialogClosingEventArgs args)
    {
        // Primary and secondary results close normally. Only a close with no result, such as the
        // close button, is intercepted, and only when there are unsaved changes.
        if (args.Result != ContentDialogResult.None || !_editor.HasChanges)
            return;
        args.Cancel = true;
        // The current content picks the target mode, so each intercepted close toggles between the
        // editor and the discard prompt.
        var showingDiscard = Content == _EditorContent;
        Content = showingDiscard
            ? new TextBlock
            {
                Text = Strings.HistoryTagsDiscardMessage,
                TextWrapping = TextWrapping.Wrap
            }
            : _EditorContent;
        Title = showingDiscard ? Strings.HistoryTagBarDiscardTitle : _editor.Title;
        // An empty text hides the button. The prompt shows only Discard and Continue editing, and
        // the editor shows only Apply and Cancel.
        PrimaryButtonText = showingDiscard ? string.Empty : Strings.HistoryTagsApply;
        SecondaryButtonText = showingDiscard ? Strings.HistoryTagBarDiscard : string.Empty;
        CloseButtonText = showingDiscard ? Strings.HistoryTagBarContinueEditing : Strings.Cancel;
        DefaultButton = showingDiscard
            ? ContentDialogButton.Secondary
            : ContentDialogButton.Primary;
        if (!showingDiscard)
        {
            // Layout is updated first so the restored search box is in place before it takes
            // keyboard focus.
            UpdateLayout();
            _TagSearch.Focus(FocusState.Keyboard);
        }
    }
}
