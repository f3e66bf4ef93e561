/*
 * Shows a proxy settings dialog, taking its view model from the application's service container
 * and binding it as data context before loading markup.
 */
namespace SyncClipboard.Desktop.Views;

using CommunityToolkit.Mvvm.ComponentModel;
using FluentAvalonia.UI;
using FluentAvalonia.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.ViewModels;

public partial class ProxySettingDialog : FAContentDialog
{
    private readonly ProxySettingViewModel _viewModel;

    /// <summary>
    /// Makes Avalonia style this subclass with the base content dialog's theme.
    /// </summary>
    protected override Type StyleKeyOverride => typeof(FAContentDialog);

    public ProxySettingDialog()
    {
        _viewModel = App.Current.Services.GetRequiredService<ProxySettingViewModel>();
        DataContext = _viewModel;
        InitializeComponent();
    }
}
