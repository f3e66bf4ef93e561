/*
 * Hosts a dialog for editing history tags: Apply awaits the supplied save callback, and closing
 * with unsaved changes swaps in a discard prompt inside the same dialog. Tag pills can be dragged
 * between the pinned and unpinned lists. A press records state, moving past a small threshold
 * starts a floating preview, and release commits a working copy of the tags that the lists show
 * during the drag. After each layout pass, pills that moved slide from their previous spot to
 * their new one. FinishDrag is the shared reset path used by a new press, release, capture loss,
 * closing and close.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.ViewModels;
using Windows.Foundation;

namespace SyncClipboard.WinUI3.Views;

public sealed partial class HistoryTagBarSettingsDialog : ContentDialog
{
    public HistoryTagBarSettingsViewModel Model { get; }
    /// <summary>
    /// Awaited by the primary button; if it throws, the dialog stays open and shows the message.
    /// </summary>
    private readonly Func<Task> save;
    /// <summary>
    /// Holds the editor content while the discard prompt temporarily replaces it, so it can be put
    /// back.
    /// </summary>
    private object? settingsContent;
    private bool confirmingDiscard;
    /// <summary>
    /// Set only when the user confirms discarding, so the next Closing passes through without
    /// prompting again.
    /// </summary>
    private bool discardConfirmed;
    /// <summary>
    /// Per item: the last layout position seen, the transform on its pill, and the storyboard that
    /// may still be running.
    /// </summary>
    private readonly Dictionary<HistoryTagBarItem, TagMotion> tagMotions = [];
    /// <summary>
    /// Drives auto-scroll while the pointer rests near the top or bottom edge during a drag.
    /// </summary>
    private readonly DispatcherTimer dragScrollTimer = new() { Interval = TimeSpan.FromMilliseconds(50) };
    /// <summary>
    /// Press point in dialog coordinates, used only for the drag-start threshold.
    /// </summary>
    private Point pressPosition;
    private Point dragPosition;
    /// <summary>
    /// Pointer position inside the pressed pill, so the preview keeps the same grab point under the
    /// cursor.
    /// </summary>
    private Point previewOffset;
    private HistoryTagBarItem? pressedItem;
    private Border? pressedPill;
    private Pointer? pointer;
    /// <summary>
    /// Set when the press began inside a toggle; capture is then deferred until a real drag starts,
    /// so a plain click still reaches the toggle.
    /// </summary>
    private ToggleButton? pressedToggle;
    private ContentPresenter? dragPreview;
    private HistoryTagBarDragPreview? dragState;
    /// <summary>
    /// Original MinHeight values, replaced during a drag and restored in FinishDrag.
    /// </summary>
    private double scrollMinHeight;
    private double pinnedMinHeight;
    private ScrollViewer? contentViewport;
    private Border? dialogBackground;
    /// <summary>
    /// -1 scrolls up, 1 scrolls down, 0 means no auto-scroll.
    /// </summary>
    private int scrollDirection;
    private static readonly TimeSpan RepositionDuration = TimeSpan.FromSeconds(0.5);

    public HistoryTagBarSettingsDialog(
        HistoryTagBarSettingsViewModel model,
        Func<Task> save)
    {
        Model = model;
        this.save = save;
        InitializeComponent();
        DataContext = model;
        dragScrollTimer.Tick += (_, _) => ScrollDragStep();
        // Closing can happen mid-drag or mid-animation, so the drag is torn down and every
        // storyboard is stopped before the motion table is emptied.
        Closed += (_, _) =>
        {
            FinishDrag();
            foreach (var (_, _, animation) in tagMotions.Values)
            {
                animation.Stop();
            }
            tagMotions.Clear();
        };
        // Runs after every layout pass, so any reflow of the tag lists, including those caused by
        // drag previews, gets animated.
        LayoutUpdated += (_, _) => AnimateTagPositions();
        Closing += OnClosing;
        // handledEventsToo lets presses on toggles and other controls that mark the event handled
        // still start a drag.
        AddHandler(PointerPressedEvent, new PointerEventHandler(OnPillPressed), handledEventsToo: true);
        AddHandler(PointerMovedEvent, new PointerEventHandler(OnPillMoved), handledEventsToo: true);
        AddHandler(PointerReleasedEvent, new PointerEventHandler(OnPillReleased), handledEventsToo: true);
        PointerCaptureLost += OnPillCaptureLost;
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // Either part may be missing from the template; every user of these fields checks for
        // null.
        contentViewport = GetTemplateChild("ContentScrollViewer") as ScrollViewer;
        dialogBackground = GetTemplateChild("BackgroundElement") as Border;
        UpdateDialogSize();
    }

    private void UpdateDialogSize()
    {
        if (dialogBackground is null)
        {
            return;
        }

        // The discard prompt is a narrow centred box at most 420 wide, while the editor stretches
        // to fill the window inside fixed margins.
        dialogBackground.MaxWidth = confirmingDiscard ? 420 : double.PositiveInfinity;
        dialogBackground.HorizontalAlignment = HorizontalAlignment.Stretch;
        dialogBackground.VerticalAlignment = confirmingDiscard ? VerticalAlignment.Center : VerticalAlignment.Stretch;
        dialogBackground.MaxHeight = double.PositiveInfinity;
        dialogBackground.Margin = new(16, 40, 16, 40);
    }

    private async void OnPrimaryButtonClick(ContentDialog _, ContentDialogButtonClickEventArgs args)
    {
        // While the prompt is shown, the primary button means "discard": this close is cancelled
        // and Hide is queued so the next Closing sees discardConfirmed and lets the dialog close.
        if (confirmingDiscard)
        {
            discardConfirmed = true;
            args.Cancel = true;
            DispatcherQueue.TryEnqueue(Hide);
            return;
        }

        // The deferral keeps the dialog waiting while the save runs asynchronously.
        var deferral = args.GetDeferral();
        try
        {
            await save();
            // Clearing the change state keeps OnClosing from prompting for the close that follows
            // a successful save.
            Model.AcceptChanges();
        }
        catch (Exception ex)
        {
            args.Cancel = true;
            Model.Error = ex.Message;
        }
        finally
        {
            deferral.Complete();
        }
    }

    private void OnClosing(ContentDialog sender, ContentDialogClosingEventArgs args)
    {
        // Only a close with unsaved changes that has not been confirmed is intercepted.
        if (discardConfirmed || !Model.HasChanges)
        {
            return;
        }

        args.Cancel = true;
        FinishDrag();
        // A second close request while the prompt is up comes from "continue editing", so the
        // editor content and its buttons are restored.
        if (confirmingDiscard)
        {
            Content = settingsContent;
            Title = Strings.HistoryTagBarSettings;
            PrimaryButtonText = Strings.HistoryTagsApply;
            CloseButtonText = Strings.Cancel;
            confirmingDiscard = false;
            UpdateDialogSize();
            return;
        }

        // First interception: stash the editor and turn the dialog into the discard prompt.
        settingsContent = Content;
        confirmingDiscard = true;
        Title = Strings.HistoryTagBarDiscardTitle;
        Content = new TextBlock
        {
            Text = Strings.HistoryTagBarDiscardMessage,
            TextWrapping = TextWrapping.Wrap
        };
        PrimaryButtonText = Strings.HistoryTagBarDiscard;
        CloseButtonText = Strings.HistoryTagBarContinueEditing;
        UpdateDialogSize();
    }

    private void OnPillPressed(object sender, PointerRoutedEventArgs e)
    {
        if (!e.GetCurrentPoint(this).Properties.IsLeftButtonPressed)
        {
            return;
        }

        // The walk from the hit element up to the pill also reports whether a toggle was hit on
        // the way.
        var pill = FindPressedPill(e.OriginalSource as DependencyObject, out var toggle);
        if (pill?.DataContext is not HistoryTagBarItem item)
        {
            return;
        }

        // Clears any drag left over from an earlier press before recording the new one.
        FinishDrag();
        pressedItem = item;
        pressedPill = pill;
        pressPosition = e.GetCurrentPoint(this).Position;
        previewOffset = e.GetCurrentPoint(pill).Position;
        pointer = e.Pointer;
        pressedToggle = toggle;
        // With no toggle involved, the dialog captures the pointer at once; if capture fails, the
        // press is abandoned.
        if (toggle is null && !CapturePointer(pointer))
        {
            FinishDrag();
        }
    }

    /// <summary>
    /// Walks up the visual tree from the hit element to the first Border named TagPill. Toggle ends
    /// up as the ToggleButton closest to that pill; it is meaningless when no pill is found.
    /// </summary>
    private static Border? FindPressedPill(DependencyObject? source, out ToggleButton? toggle)
    {
        toggle = null;
        for (var current = source; current is not null; current = VisualTreeHelper.GetParent(current))
        {
            if (current is ToggleButton button)
            {
                toggle = button;
            }

            if (current is Border { Name: "TagPill" } pill)
            {
                return pill;
            }
        }

        return null;
    }

    private void OnPillMoved(object sender, PointerRoutedEventArgs e)
    {
        if (pressedItem is null || pressedPill is null)
        {
            return;
        }

        // The button came up without a release event reaching the dialog, so the drag is
        // abandoned.
        if (!e.GetCurrentPoint(this).Properties.IsLeftButtonPressed)
        {
            FinishDrag();
            return;
        }

        if (dragPreview is null)
        {
            var position = e.GetCurrentPoint(this).Position;
            // The pointer must move at least 4 px on either axis before a drag starts: a move of
            // 3,3 stays a click, a move of 5,0 starts a drag.
            if (Math.Abs(position.X - pressPosition.X) < 4
                && Math.Abs(position.Y - pressPosition.Y) < 4)
            {
                return;
            }

            if (!StartDragPreview())
            {
                return;
            }
        }

        e.Handled = true;
        dragPosition = e.GetCurrentPoint(this).Position;
        UpdateDragPreviewPosition();
        // Auto-scroll is judged in the inner scroller's coordinates, and the drop target after it.
        ScrollDuringDrag(GetDragPosition(_TagScroll));
        UpdateDropTarget();
    }

    private void UpdateDragPreviewPosition()
    {
        if (dragPreview is null)
        {
            return;
        }

        var position = GetDragPosition(_DragLayer);
        Canvas.SetLeft(dragPreview, position.X - previewOffset.X);
        Canvas.SetTop(dragPreview, position.Y - previewOffset.Y);
    }

    private bool StartDragPreview()
    {
        if (pressedToggle is not null)
        {
            // Capture moves from the toggle to the dialog so the rest of the drag's pointer events
            // come here.
            pressedToggle.ReleasePointerCapture(pointer!);
            if (!CapturePointer(pointer!))
            {
                FinishDrag();
                return false;
            }
        }

        // The preview reuses the pinned list's template and the pill's current size, and ignores
        // hit testing so it never blocks the drop-target checks.
        dragPreview = new()
        {
            Content = pressedItem,
            ContentTemplate = _PinnedTags.ItemTemplate,
            Width = pressedPill!.ActualWidth,
            Height = pressedPill.ActualHeight,
            IsHitTestVisible = false,
            Opacity = 0.95
        };
        _DragLayer.Children.Add(dragPreview);
        // Both areas are held at their current height so they do not shrink or jump while tags are
        // taken out of them during the preview.
        pinnedMinHeight = _PinnedArea.MinHeight;
        _PinnedArea.MinHeight = _PinnedArea.ActualHeight;
        scrollMinHeight = _TagScroll.MinHeight;
        _TagScroll.MinHeight = _TagScroll.ActualHeight;
        // The dragged item's motion entry is dropped; after the drag it is recorded fresh at its
        // new spot instead of sliding there.
        tagMotions.Remove(pressedItem!);
        // The lists are bound to the drag state's copies, so the model is untouched until Commit.
        dragState = new(Model, pressedItem!);
        _PinnedTags.ItemsSource = dragState.PinnedTags;
        _UnpinnedTags.ItemsSource = dragState.UnpinnedTags;
        RefreshDragLayout();
        return true;
    }

    private void UpdateDropTarget()
    {
        if (dragState is null)
        {
            return;
        }

        var dropAreaPosition = GetDragPosition(_TagDropArea);
        // No target when the viewport is missing, the pointer is outside it, left or right of the
        // drop area, or above it. There is no check below the drop area.
        if (contentViewport is null
            || !ContainsPointer(contentViewport)
            || dropAreaPosition.X < 0
            || dropAreaPosition.X > _TagDropArea.ActualWidth
            || dropAreaPosition.Y < 0)
        {
            dragState.ClearTarget();
        }
        else if (GetDragPosition(_PinDivider).Y < 0)
        {
            PreviewPinnedPosition(GetDragPosition(_PinnedTags));
        }
        else
        {
            dragState.PreviewUnpinned();
        }
        RefreshDragLayout();
    }

    private Point GetDragPosition(UIElement element)
    {
        return TransformToVisual(element).TransformPoint(dragPosition);
    }

    private bool ContainsPointer(FrameworkElement element)
    {
        return new Rect(0, 0, element.ActualWidth, element.ActualHeight)
            .Contains(GetDragPosition(element));
    }

    private void PreviewPinnedPosition(Point position)
    {
        var index = FindDropTarget(position);
        // No realised pinned containers means an insert at the front.
        if (index < 0)
        {
            dragState!.PreviewPinned(0);
            return;
        }

        // Nearest pill is the dragged one itself, so the current preview stays.
        if (dragState!.PinnedTags[index] == pressedItem)
        {
            return;
        }

        var container = (FrameworkElement)_PinnedTags.ContainerFromIndex(index)!;
        var containerPosition = container.TransformToVisual(_PinnedTags).TransformPoint(new Point());
        // The right half of a pill places the item after it.
        var after = position.X - containerPosition.X > container.ActualWidth / 2;
        var currentIndex = dragState.PinnedTags.IndexOf(pressedItem!);
        var target = index + (after ? 1 : 0);
        // Example: dragged item at 1, pointer on the right half of item 3 gives 4, then 3, since
        // the item already sits before the target.
        if (currentIndex >= 0 && currentIndex < target)
        {
            target--;
        }
        dragState.PreviewPinned(target);
    }

    /// <summary>
    /// Picks the pinned container closest to the point by squared distance to its bounds, which is
    /// zero inside a bounds. Ties keep the lower index; -1 means no container was realised.
    /// </summary>
    private int FindDropTarget(Point position)
    {
        var nearest = -1;
        var distance = double.PositiveInfinity;
        for (var index = 0; index < dragState!.PinnedTags.Count; index++)
        {
            if (_PinnedTags.ContainerFromIndex(index) is not FrameworkElement container)
            {
                continue;
            }

            var bounds = container.TransformToVisual(_PinnedTags)
                .TransformBounds(new Rect(0, 0, container.ActualWidth, container.ActualHeight));
            // Per-axis gap to the rectangle: 10 px left and 5 px above gives 100 + 25 = 125.
            var xDistance = Math.Max(bounds.Left - position.X, Math.Max(0, position.X - bounds.Right));
            var yDistance = Math.Max(bounds.Top - position.Y, Math.Max(0, position.Y - bounds.Bottom));
            var value = xDistance * xDistance + yDistance * yDistance;
            if (value < distance)
            {
                nearest = index;
                distance = value;
            }
        }
        return nearest;
    }

    private void RefreshDragLayout()
    {
        // Forces containers to exist for the freshly swapped item sources before their opacity is
        // set.
        _PinnedTags.UpdateLayout();
        _UnpinnedTags.UpdateLayout();

        for (var index = 0; index < dragState!.PinnedTags.Count; index++)
        {
            if (_PinnedTags.ContainerFromIndex(index) is UIElement container)
            {
                // The pinned slot of the dragged item is invisible because the floating preview
                // stands in for it; in the unpinned list it shows as a faint ghost.
                container.Opacity = dragState.PinnedTags[index] == pressedItem ? 0 : 1;
            }
        }

        for (var index = 0; index < dragState.UnpinnedTags.Count; index++)
        {
            if (_UnpinnedTags.ContainerFromIndex(index) is UIElement container)
            {
                container.Opacity = dragState.UnpinnedTags[index] == pressedItem ? 0.25 : 1;
            }
        }
    }

    private void OnPillReleased(object _, PointerRoutedEventArgs e)
    {
        if (dragPreview is not null)
        {
            // The drop target is recomputed at the exact release point before committing.
            dragPosition = e.GetCurrentPoint(this).Position;
            UpdateDropTarget();
        }

        // Kept before FinishDrag clears the field; Commit runs only after the lists are bound back
        // to the model. A press that never became a drag has no state and commits nothing.
        var preview = dragState;
        FinishDrag();
        if (preview is null)
        {
            return;
        }

        preview.Commit();
    }

    private void OnPillCaptureLost(object _, PointerRoutedEventArgs e)
    {
        // Reacts only when the dialog's own capture is lost, not a child's, such as the toggle's
        // capture released in StartDragPreview.
        if (ReferenceEquals(e.OriginalSource, this))
        {
            FinishDrag();
        }
    }

    private void FinishDrag()
    {
        dragScrollTimer.Stop();
        scrollDirection = 0;
        // The pointer is cleared before the capture is released, so if the release raises
        // capture-lost and re-enters here, the nested call finds no pointer and does not release
        // again.
        var activePointer = pointer;
        pointer = null;
        if (dragState is not null)
        {
            // Opacity is reset before the sources swap back, while the drag containers can still
            // be reached.
            RestoreOpacity(_PinnedTags);
            RestoreOpacity(_UnpinnedTags);
            _PinnedTags.ItemsSource = Model.PinnedTags;
            _UnpinnedTags.ItemsSource = Model.UnpinnedTags;
            dragState = null;
            _TagScroll.MinHeight = scrollMinHeight;
            _PinnedArea.MinHeight = pinnedMinHeight;
        }
        _DragLayer.Children.Clear();
        dragPreview = null;
        pressedPill = null;
        pressedItem = null;
        pressedToggle = null;
        if (activePointer is not null)
        {
            ReleasePointerCapture(activePointer);
        }
    }

    private static void RestoreOpacity(ItemsControl items)
    {
        for (var index = 0; index < items.Items.Count; index++)
        {
            if (items.ContainerFromIndex(index) is UIElement container)
            {
                container.Opacity = 1;
            }
        }
    }

    private void AnimateTagPositions()
    {
        AnimateTagPositions(_PinnedTags);
        AnimateTagPositions(_UnpinnedTags);
    }

    private void AnimateTagPositions(ItemsControl items)
    {
        for (var index = 0; index < items.Items.Count; index++)
        {
            // During a drag, the dragged item is skipped because the preview represents it.
            if (items.Items[index] is not HistoryTagBarItem item
                || dragState is not null && item == pressedItem
                || items.ContainerFromIndex(index) is not FrameworkElement container)
            {
                continue;
            }
            if (FindTagPill(container) is not { } pill)
            {
                continue;
            }

            // Positions are measured against the scroller's content, so scrolling alone does not
            // count as movement.
            AnimateTagPosition(item, pill, container.TransformToVisual((UIElement)_TagScroll.Content).TransformPoint(new()));
        }
    }

    private static Border? FindTagPill(DependencyObject root)
    {
        if (root is Border { Name: "TagPill" } border)
        {
            return border;
        }
        for (var index = 0; index < VisualTreeHelper.GetChildrenCount(root); index++)
        {
            if (FindTagPill(VisualTreeHelper.GetChild(root, index)) is { } pill)
            {
                return pill;
            }
        }
        return null;
    }

    private void AnimateTagPosition(HistoryTagBarItem item, Border pill, Point position)
    {
        // First sighting only records the position and attaches a fresh transform; nothing is
        // animated.
        if (!tagMotions.TryGetValue(item, out var motion))
        {
            var translate = new TranslateTransform();
            pill.RenderTransform = translate;
            tagMotions[item] = new(position, translate, new());
            return;
        }
        if (motion.Position == position)
        {
            // The position is unchanged, but the transform is reassigned so a pill recreated for
            // the same item keeps any in-flight offset.
            pill.RenderTransform = motion.Transform;
            return;
        }

        // Offset is where the pill appears now minus its new layout spot. Example: old X 100 with
        // transform X 20 appears at 120; new X 60 gives offset 60, animated back to 0.
        var offsetX = motion.Position.X + motion.Transform.X - position.X;
        var offsetY = motion.Position.Y + motion.Transform.Y - position.Y;
        motion.Animation.Stop();
        var transform = new TranslateTransform { X = offsetX, Y = offsetY };
        pill.RenderTransform = transform;
        var storyboard = new Storyboard();
        AddMovement(storyboard, transform, "X", offsetX);
        AddMovement(storyboard, transform, "Y", offsetY);
        tagMotions[item] = new(position, transform, storyboard);
        storyboard.Begin();
    }

    /// <summary>
    /// Animates one transform axis from the given offset to zero over RepositionDuration with an
    /// ease-out.
    /// </summary>
    private static void AddMovement(Storyboard storyboard, TranslateTransform transform, string property, double offset)
    {
        var animation = new DoubleAnimation
        {
            From = offset,
            To = 0,
            Duration = new(RepositionDuration),
            EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut }
        };
        Storyboard.SetTarget(animation, transform);
        Storyboard.SetTargetProperty(animation, property);
        storyboard.Children.Add(animation);
    }

    private void ScrollDuringDrag(Point position)
    {
        if (contentViewport is null)
        {
            return;
        }

        // The outer viewport's top in the inner scroller's coordinates. Clipping to both gives the
        // visible band; viewport top -30, height 200 and scroller height 300 give 0 to 170.
        var scrollTop = contentViewport.TransformToVisual(_TagScroll)
            .TransformPoint(new())
            .Y;
        var visibleTop = Math.Max(0, scrollTop);
        var visibleBottom = Math.Min(_TagScroll.ActualHeight, scrollTop + contentViewport.ActualHeight);
        scrollDirection = GetScrollDirection(position, _TagScroll.ActualWidth, visibleTop, visibleBottom);
        if (scrollDirection == 0)
        {
            dragScrollTimer.Stop();
            return;
        }

        if (!dragScrollTimer.IsEnabled)
        {
            dragScrollTimer.Start();
        }
    }

    private void ScrollDragStep()
    {
        if (dragState is null || contentViewport is null)
        {
            return;
        }

        var oldOffset = _TagScroll.VerticalOffset;
        // Moves 12 px per tick, clamped to the inner scroller's range; any remainder scrolls the
        // outer viewport. Example: offset 95, range 100, step 12 moves the inner scroller to 100
        // and the outer one by 7.
        var step = scrollDirection * 12;
        var newOffset = Math.Clamp(oldOffset + step, 0, _TagScroll.ScrollableHeight);
        var leftoverStep = step - (newOffset - oldOffset);
        _TagScroll.ChangeView(null, newOffset, null, disableAnimation: true);
        contentViewport.ChangeView(null, contentViewport.VerticalOffset + leftoverStep, null, disableAnimation: true);
        // Queued so the views have applied the new offsets before the target and preview are
        // recomputed.
        DispatcherQueue.TryEnqueue(() =>
        {
            UpdateLayout();
            UpdateDropTarget();
            UpdateDragPreviewPosition();
        });
    }

    /// <summary>
    /// Returns 0 outside the visible band, and -1 or 1 only within 24 px of its top or bottom edge.
    /// </summary>
    private static int GetScrollDirection(Point position, double width, double top, double bottom)
    {
        const double threshold = 24;
        if (position.X < 0
            || position.X > width
            || position.Y < top
            || position.Y > bottom)
        {
            return 0;
        }

        if (position.Y < top + threshold)
        {
            return -1;
        }

        return position.Y > bottom - threshold ? 1 : 0;
    }

    /// <summary>
    /// What AnimateTagPosition remembers per item between layout passes.
    /// </summary>
    private sealed record TagMotion(Point Position, TranslateTransform Transform, Storyboard Animation);
}
