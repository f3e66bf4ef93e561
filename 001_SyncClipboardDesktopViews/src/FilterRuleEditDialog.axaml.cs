using FluentAvalonia.UI.Controls;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class FilterRuleEditDialog : FAContentDialog
{
    /// <summary>Reuses the FAContentDialog style, which no style of this derived type replaces.</summary>
    protected override Type StyleKeyOverride => typeof(FAContentDialog);

    public FilterRuleEditDialog(FilterRuleEditor editor)
    {
        DataContext = editor;
        InitializeComponent();
    }
}
