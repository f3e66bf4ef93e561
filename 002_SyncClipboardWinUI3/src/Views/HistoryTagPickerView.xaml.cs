/*
 * Hosts a tag picker inside a flyout and routes keyboard input to a HistoryTagPickerKeyboard that
 * is created for each showing. ShowAt builds the flyout, a new keyboard handler and a view-model
 * subscription, and the flyout's Closed handler releases all three. Key events are ignored while
 * an input method composition is active in the search box. Escape closes the flyout and records
 * that the keyboard closed it. Changes to the selected suggestion or to the suggestion list queue
 * a scroll that brings the selected item into view.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using SyncClipboard.Core.Utilities.History;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.WinUI3.Controls;
using SyncClipboard.WinUI3.Win32;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Core;
using System.ComponentModel;

namespace SyncClipboard.WinUI3.Views;

public sealed partial class HistoryTagPickerView : UserControl
{
    Flyout? _flyout;
    HistoryTagPickerKeyboard? _keyboard;
    /// <summary>
    /// Set between the search box's composition start and end events, so keys that belong to an
    /// input method composition are not treated as picker commands.
    /// </summary>
    bool _isComposing;

    public HistoryTagPickerViewModel ViewModel { get; }
    internal bool ClosedByKeyboard { get; private set; }

    public HistoryTagPickerView()
        : this(null)
    {
    }

    public HistoryTagPickerView(HistoryTagPickerViewModel? viewModel)
    {
        ViewModel = viewModel!;

        InitializeComponent();

        PreviewKeyDown += Picker_PreviewKeyDown;
        KeyDown += Picker_KeyDown;
        PreviewKeyUp += Picker_PreviewKeyUp;
        _TagSearch.TextCompositionStarted += (_, _) => _isComposing = true;
        _TagSearch.TextCompositionEnded += (_, _) => _isComposing = false;
    }

    public Flyout ShowAt(FrameworkElement anchor)
    {
        var flyout = new Flyout
        {
            Content = this,
            FlyoutPresenterStyle = (Style)Resources["TagPickerFlyoutStyle"]
        };
        // Reset on every showing, so callers read only how the latest flyout was dismissed.
        ClosedByKeyboard = false;
        _keyboard = new HistoryTagPickerKeyboard(ViewModel);
        _flyout = flyout;
        flyout.Opened += (_, _) => FocusSearch();
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        // Unsubscribing and clearing the fields on close stops queued scrolls and key handling
        // from acting on a flyout that is gone.
        flyout.Closed += (_, _) =>
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            _flyout = null;
            _keyboard = null;
        };
        flyout.ShowAt(anchor);
        return flyout;
    }

    public void FocusSearch()
    {
        // Queued on the dispatcher rather than called directly, so focus is requested after the
        // current event handling has finished.
        DispatcherQueue.TryEnqueue(() => _TagSearch.Focus(FocusState.Programmatic));
    }

    void Picker_PreviewKeyUp(object sender, KeyRoutedEventArgs e)
    {
        if (_keyboard?.HandleKeyUp(KeyboardMap.ConvertFromVirtualKey(e.Key)) is true)
        {
            e.Handled = true;
        }
    }

    void Picker_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Escape || _isComposing)
        {
            return;
        }

        e.Handled = true;
        ClosedByKeyboard = true;
        _flyout?.Hide();
    }

    async void Picker_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (_isComposing || _keyboard is null)
        {
            return;
        }

        // The event is marked handled before the await, because routed event handling is only seen
        // if it is set synchronously. The returned task is awaited afterwards.
        if (_keyboard.TryHandleKeyDown(
            KeyboardMap.ConvertFromVirtualKey(e.Key),
            HasModifiers(),
            e.KeyStatus.WasKeyDown,
            out Task? handling))
        {
            e.Handled = true;
            await handling;
        }
    }

    static bool IsKeyDown(VirtualKey key)
    {
        return InputKeyboardSource
            .GetKeyStateForCurrentThread(key)
            .HasFlag(CoreVirtualKeyStates.Down);
    }

    static bool HasModifiers()
    {
        // A held Shift, Ctrl, Alt (Menu) or either Windows key counts as a modifier.
        return IsKeyDown(VirtualKey.Shift)
            || IsKeyDown(VirtualKey.Control)
            || IsKeyDown(VirtualKey.Menu)
            || IsKeyDown(VirtualKey.LeftWindows)
            || IsKeyDown(VirtualKey.RightWindows);
    }

    void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(HistoryTagPickerViewModel.SelectedSuggestion)
            or nameof(HistoryTagPickerViewModel.Suggestions))
        {
            DispatcherQueue.TryEnqueue(ScrollToSelection);
        }
    }

    void ScrollToSelection()
    {
        // Scrolls queued before the flyout closed do nothing.
        if (_flyout is null)
        {
            return;
        }

        // Layout is updated first, so that containers for changed suggestions exist before
        // ContainerFromItem looks them up.
        UpdateLayout();
        if (ViewModel.SelectedSuggestion is { } item &&
            _Suggestions.ContainerFromItem(item) is FrameworkElement container)
        {
            container.StartBringIntoView();
        }
    }

    async void Suggestion_ToggleRequested(object sender, EventArgs e)
    {
        // Focus goes back to the search box, so typing can continue after a suggestion checkbox is
        // clicked.
        _TagSearch.Focus(FocusState.Programmatic);
        if (sender is CheckBox { DataContext: HistoryTagSuggestion suggestion })
        {
            await ViewModel.ToggleAsync(suggestion.Name);
        }
    }
}
