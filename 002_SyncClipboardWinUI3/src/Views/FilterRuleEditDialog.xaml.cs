/*
 * Dialog for editing one filter rule: the constructor takes the editor and exposes it as Editor,
 * then loads the markup and sets a localized title, and a click handler opens the regular
 * expression quick reference link.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using System.ComponentModel;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Core.Utilities;

namespace SyncClipboard.WinUI3.Views;

public sealed partial class FilterRuleEditDialog : ContentDialog
{
    public FilterRuleEditor Editor { get; }
    public FilterRuleEditDialog(FilterRuleEditor editor)
    {
        // Assigned before InitializeComponent, so Editor is already set while the markup loads.
        Editor = editor;
        InitializeComponent();
        Title = Strings.EditRule;

    }

    private void RegularExpressionQuickReference_Click(object sender, RoutedEventArgs e)
    {
        // The link text comes from the localized strings, so each language can point to its own
        // page.
        Sys.OpenWithDefaultApp(Strings.RegularExpressionQuickReferenceLink);
    }
}
