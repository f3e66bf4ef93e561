/*
 * Loads the clipboard assistant page's XAML layout and binds it to a view model from the
 * application's dependency injection container.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views
{
    public partial class CliboardAssistantPage : UserControl
    {
        public CliboardAssistantPage()
        {
            this.InitializeComponent();
            // GetRequiredService throws if CliboardAssistantViewModel is not registered, so the
            // page fails at construction rather than showing unbound controls.
            this.DataContext = App.Current.Services.GetRequiredService<CliboardAssistantViewModel>();
        }
    }
}
