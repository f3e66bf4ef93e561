/*
 * Builds, in code, a dialog for renaming a history tag. Each edit in the text box is copied into
 * the view model's NewName, and a text block is bound to its Message for feedback. Pressing the
 * primary button awaits SaveAsync and keeps the dialog open when it returns false.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views;

public sealed class HistoryTagRenameDialog : ContentDialog
{
    public HistoryTagRenameDialog(HistoryTagRenameViewModel model)
    {
        Title = Strings.HistoryTagRename;
        PrimaryButtonText = Strings.Confirm;
        CloseButtonText = Strings.Cancel;

        var input = new TextBox { Text = model.NewName };
        input.TextChanged += (_, _) => model.NewName = input.Text;

        var feedback = new TextBlock { TextWrapping = TextWrapping.Wrap };
        feedback.SetBinding(TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding
        {
            Path = new PropertyPath(nameof(HistoryTagRenameViewModel.Message)),
            Source = model,
        });

        Content = new StackPanel
        {
            MaxWidth = 340,
            Spacing = 12,
            Children =
            {
                new TextBlock { Text = Strings.HistoryTagRenameDescription, TextWrapping = TextWrapping.Wrap },
                input,
                feedback,
            },
        };

        Opened += (_, _) =>
        {
            input.Focus(FocusState.Programmatic);
            input.SelectAll();
        };

        PrimaryButtonClick += async (_, args) =>
        {
            // The deferral makes the dialog wait for the async save before it decides whether to
            // close. The input is disabled meanwhile, and the finally block re-enables it and
            // completes the deferral even if SaveAsync throws.
            var deferral = args.GetDeferral();
            input.IsEnabled = false;
            try
            {
                args.Cancel = !await model.SaveAsync();
            }
            finally
            {
                input.IsEnabled = true;
                deferral.Complete();
            }
        };
    }
}
