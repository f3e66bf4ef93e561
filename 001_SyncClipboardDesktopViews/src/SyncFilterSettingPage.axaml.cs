using Avalonia.Controls;
using Avalonia.Interactivity;
using FluentAvalonia.UI.Controls;
using FluentAvalonia.UI.Navigation;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class SyncFilterSettingPage : UserControl
{
    private SyncFilterSettingViewModel? _viewModel;

    public SyncFilterSettingPage()
    {
        AddHandler(FAFrame.NavigatedToEvent!, OnNavigatedTo, RoutingStrategies.Direct);
        InitializeComponent();
    }

    private void OnNavigatedTo(object? sender, FANavigationEventArgs e)
    {
        // The navigation parameter is the filter's key; each key has its own keyed view model.
        _viewModel = App.Current.Services.GetRequiredKeyedService<SyncFilterSettingViewModel>(e.Parameter);
        DataContext = _viewModel;
    }

    /// <summary>
    /// Shared by the rows' edit buttons and the add button, whose DataContext is not a
    /// FilterRuleEditor, so it adds a new rule. The dialog edits a copy: cancel changes nothing.
    /// </summary>
    private async void EditRuleClick(object? sender, RoutedEventArgs e)
    {
        var editor = (sender as Button)?.DataContext as FilterRuleEditor;
        var result = _viewModel!.CreateEditor(editor);
        var dialog = new FilterRuleEditDialog(result)
        {
            Title = editor is null ? Strings.AddRule : Strings.EditRule,
        };
        if (await dialog.ShowAsync(App.Current.MainWindow) == FAContentDialogResult.Primary)
            _viewModel.SaveRule(editor, result);
    }

    private void DeleteRuleClick(object? sender, RoutedEventArgs e)
    {
        if ((sender as Button)?.DataContext is FilterRuleEditor editor)
            _viewModel!.DeleteRule(editor);
    }
}
