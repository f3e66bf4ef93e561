/*
 * Shows the text of a bundled license file: the page owns a LicenseViewModel as its data context,
 * and each navigation with a string parameter loads LICENSES/<name> from the program directory
 * into the view model's License.
 */
using Avalonia.Controls;
using FluentAvalonia.UI.Controls;
using FluentAvalonia.UI.Navigation;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.ViewModels;
using System.IO;

namespace SyncClipboard.Desktop.Views;

public partial class LicensePage : UserControl
{
    private readonly LicenseViewModel _viewModel;

    public LicensePage()
    {
        AddHandler(FAFrame.NavigatedToEvent, this.OnNavigatedTo);
        _viewModel = new LicenseViewModel();
        DataContext = _viewModel;
        InitializeComponent();
    }

    private void OnNavigatedTo(object? sender, FANavigationEventArgs e)
    {
        // A non-string parameter or a missing file returns early, leaving License as it was.
        if (e.Parameter is not string licenseFileName)
            return;
        if (!File.Exists(Path.Combine(Env.ProgramDirectory, $"LICENSES/{licenseFileName}"))) 
            return;

        _viewModel.License = File.ReadAllText(Path.Combine(Env.ProgramDirectory, $"LICENSES/{licenseFileName}"));
    }
}
