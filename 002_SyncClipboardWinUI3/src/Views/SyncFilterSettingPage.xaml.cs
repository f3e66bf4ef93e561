/*
 * Shows and edits the sync filter rules of the view model picked by the navigation parameter. On
 * arrival it resolves that view model as a keyed service, refreshes the bindings and turns off the
 * main window's scroll viewer, then turns it back on when leaving. The add/edit and delete buttons
 * pass their row's rule editor to the view model.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Views
{
    public sealed partial class SyncFilterSettingPage : Page
    {
        private SyncFilterSettingViewModel _viewModel;
        public SyncFilterSettingPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            ((MainWindow)App.Current.Services.GetRequiredService<IMainWindow>()).EnableScrollViewer();
            base.OnNavigatedFrom(e);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The keyed service is resolved after InitializeComponent, so Bindings.Update below is
            // what lets the compiled bindings see it.
            _viewModel = App.Current.Services.GetRequiredKeyedService<SyncFilterSettingViewModel>(e.Parameter);
            Bindings.Update();
            ((MainWindow)App.Current.Services.GetRequiredService<IMainWindow>()).DispableScrollViewer();
        }

        private async void EditRuleClick(object sender, RoutedEventArgs e)
        {
            // Null when the button carries no FilterRuleEditor (the add button), which gives the
            // "Add rule" title and a null original for SaveRule.
            FilterRuleEditor? editor = (sender as Button)?.DataContext as FilterRuleEditor;
            FilterRuleEditor result = _viewModel.CreateEditor(editor);
            FilterRuleEditDialog dialog = new(result)
            {
                Title = editor is null ? Core.I18n.Strings.AddRule : Core.I18n.Strings.EditRule,
                XamlRoot = this.XamlRoot
            };
            if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            {
                // Any other dialog result discards the result editor and leaves the list
                // unchanged.
                _viewModel.SaveRule(editor, result);
            }
        }

        private void DeleteRuleClick(object sender, RoutedEventArgs e)
        {
            if (sender is Button button)
            {
                // Buttons whose DataContext is not a rule editor are ignored.
                if (button.DataContext is FilterRuleEditor editor)
                {
                    _viewModel.DeleteRule(editor);
                }
            }
        }
    }
}
