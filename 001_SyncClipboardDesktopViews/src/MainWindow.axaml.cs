/*
 * Main window with a navigation view and a frame. Top-level pages fill the menu, and NavigateTo
 * starts a fresh history at one of them. NavigateToNextLevel and NavigateToLastLevel push and pop
 * sub-pages. _pages mirrors the frame's stack so the header can show the current title and its
 * parent. Each page's view type is found by name from its definition.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using FluentAvalonia.UI.Controls;
using SyncClipboard.Core;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Desktop.Views;

public partial class MainWindow : Window, IMainWindow
{
    // The pages shown now, from the top-level page down to the current one.
    private readonly List<PageDefinition> _pages = [];

    public MainWindow()
    {
        InitializeComponent();
        foreach (var page in PageDefinition.TopLevelPages)
        {
            _NavigationView.MenuItems.Add(new FANavigationViewItem
            {
                Content = page.Title,
                Tag = page,
                IconSource = new FAFontIconSource { Glyph = page.Icon, FontFamily = (Avalonia.Media.FontFamily)this.FindResource("SymbolThemeFontFamily")! },
            });
        }
        _Frame.NavigationFailed += (_, e) => AppCore.Current.Logger.Write(nameof(MainWindow), $"Failed to open {e.SourcePageType}: {e.Exception}");
        NavigateTo(PageDefinition.TopLevelPages[0]);
    }

    /// <summary>
    /// Resolves by naming convention: a definition named SystemSetting gives
    /// SyncClipboard.Desktop.Views.SystemSettingPage; a missing type throws ArgumentException.
    /// </summary>
    private static Type PageType(PageDefinition page)
        => typeof(MainWindow).Assembly.GetType($"{typeof(MainWindow).Namespace}.{page.Name}Page")
            ?? throw new ArgumentException($"No page {page.Name}.", nameof(page));

    public void NavigateTo(PageDefinition page)
    {
        _pages.Clear();
        _pages.Add(page);
        // Highlights the menu item tagged with this page; for a page not in the menu no item
        // matches and the selection clears.
        _NavigationView.SelectedItem = _NavigationView.MenuItems.OfType<FANavigationViewItem>().FirstOrDefault(i => Equals(i.Tag, page));
        _Frame.Navigate(PageType(page));
        // A top-level page starts a new history, so the way back never grows past the pages shown.
        _Frame.BackStack.Clear();
        UpdateTitle();
    }

    public void NavigateToNextLevel(PageDefinition page, object? parameter)
    {
        _pages.Add(page);
        _Frame.Navigate(PageType(page), parameter);
        UpdateTitle();
    }

    public void NavigateToLastLevel()
    {
        // Keeps at least the top-level page, so _pages is never empty and UpdateTitle can always
        // index it.
        if (_pages.Count <= 1 || !_Frame.CanGoBack)
            return;
        _pages.RemoveAt(_pages.Count - 1);
        _Frame.GoBack();
        UpdateTitle();
    }

    void IMainWindow.Show()
    {
        Show();
        // Restores a minimized window but leaves a maximized one maximized.
        WindowState = WindowState == WindowState.Minimized ? WindowState.Normal : WindowState;
        Activate();
    }

    private void UpdateTitle()
    {
        _Title.Text = _pages[^1].Title;
        // With pages [A, B] the title is B and the parent A; with one page the parent line,
        // separator and back button are hidden.
        _ParentTitle.Text = _pages.Count > 1 ? _pages[^2].Title : null;
        _ParentTitle.IsVisible = _Separator.IsVisible = _pages.Count > 1;
        _NavigationView.IsBackEnabled = _pages.Count > 1;
        // Each page change scrolls back to the top.
        _ScrollViewer.Offset = default;
    }

    public void DispableScrollViewer()
    {
        _ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
    }

    public void EnableScrollViewer()
    {
        _ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
    }

    private void NavigationView_ItemInvoked(object? sender, FANavigationViewItemInvokedEventArgs e)
    {
        if (e.InvokedItemContainer?.Tag is PageDefinition page)
            NavigateTo(page);
    }

    private void NavigationView_BackRequested(object? sender, FANavigationViewBackRequestedEventArgs e)
    {
        NavigateToLastLevel();
    }
}
