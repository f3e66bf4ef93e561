/*
 * Keeps the selected history row at the same height on screen after items are added or removed.
 * The row's position is measured right away, and the correction is queued at low priority on the
 * list's dispatcher, so it runs after the list has laid out the change. If the row's container is
 * not realized by then, the list scrolls to it and queues the correction one more time.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace SyncClipboard.WinUI3.Utilities;

internal static class HistoryListScrollAnchor
{
    // Adding or removing records shifts the selected row; restore its pre-change position.
    public static void PreserveSelectedItemPosition(ListView list, ScrollViewer scroll)
    {
        if (list.SelectedItem is not { } item || scroll is null)
        {
            return;
        }
        if (list.ContainerFromItem(item) is not FrameworkElement container)
        {
            return;
        }
        // Y of the row's top edge in the scroll viewer's coordinates; a negative value means the
        // row starts above the viewport.
        var position = container.TransformToVisual(scroll).TransformPoint(default);
        // A row that is entirely outside the viewport is not anchored, because the user cannot see
        // it.
        if (position.Y >= scroll.ViewportHeight || position.Y + container.ActualHeight <= 0)
        {
            return;
        }
        _ = list.DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
            EnsureContainerAndRestorePosition(list, scroll, item, position.Y));
    }

    private static void EnsureContainerAndRestorePosition(ListView list, ScrollViewer scroll, object item, double originalY)
    {
        // The selection may change or the list may unload while this callback waits in the queue;
        // in either case the correction is dropped.
        if (!ReferenceEquals(list.SelectedItem, item) || !list.IsLoaded)
        {
            return;
        }
        list.UpdateLayout();
        if (list.ContainerFromItem(item) is null)
        {
            // Virtualization may have removed the container. Scrolling to the item realizes it,
            // and the measurement waits one more dispatcher pass.
            list.ScrollIntoView(item, ScrollIntoViewAlignment.Leading);
            _ = list.DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
                RestorePosition(list, scroll, item, originalY));
            return;
        }
        RestorePosition(list, scroll, item, originalY);
    }

    private static void RestorePosition(ListView list, ScrollViewer scroll, object item, double originalY)
    {
        if (!ReferenceEquals(list.SelectedItem, item) || !list.IsLoaded)
        {
            return;
        }
        list.UpdateLayout();
        if (list.ContainerFromItem(item) is FrameworkElement container)
        {
            var position = container.TransformToVisual(scroll).TransformPoint(default);
            // Shifts the offset by the row's drift without animation. For example, a row that was
            // at 40 and is now at 100 raises the offset by 60, which brings it back to 40.
            scroll.ChangeView(null, scroll.VerticalOffset + position.Y - originalY, null, true);
        }
    }
}
