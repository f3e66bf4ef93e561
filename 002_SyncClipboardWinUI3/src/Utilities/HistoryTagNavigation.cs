/*
 * Handles scrolling and tag navigation in a wrapping tag panel and keeps the ScrollViewer offset
 * aligned to row tops. Rows are the distinct layout-slot Y values of the visible HistoryTagFilter
 * containers that the offset can reach. Wheel input moves by whole rows, SnapToRow settles the
 * offset on a row when motion ends, and selection changes scroll the selected tag fully into view.
 * The instance fields hold per-panel state: the last selection layout, the leftover wheel fraction
 * and the last snapped offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.WinUI3.Utilities;

internal sealed class HistoryTagNavigation
{
    /// <summary>
    /// Holds the selected child, its slot and the viewport size. A repeat call where all three are
    /// unchanged does nothing, so repeated layout passes do not keep scrolling.
    /// </summary>
    private (FrameworkElement Child, Windows.Foundation.Rect Slot, Windows.Foundation.Size Viewport)? _selectionLayout;
    private double _wheelDelta;
    /// <summary>
    /// Offset where SnapToRow last settled; comparing against it gives the direction of the motion
    /// that just ended.
    /// </summary>
    private double _lastSnappedOffset;

    /// Brings the selected tag into view when it is not already fully visible.
    internal void KeepSelectionVisible(ItemsControl items, ScrollViewer scroll)
    {
        var selected = GetCandidates(items).FirstOrDefault(child =>
            child.DataContext is HistoryTagFilter tag && tag.IsSelected);
        if (selected is null)
        {
            _selectionLayout = null;
            return;
        }
        var layout = (Child: selected, Slot: LayoutInformation.GetLayoutSlot(selected), Viewport: new Windows.Foundation.Size(scroll.ViewportWidth, scroll.ViewportHeight));
        if (_selectionLayout is (var previous, var previousSlot, var previousViewport) &&
            previous == layout.Child && previousSlot == layout.Slot && previousViewport == layout.Viewport)
        {
            return;
        }
        _selectionLayout = layout;
        BringIntoView(items, scroll, selected);
    }

    /// Steps one tag row per wheel notch; fractional deltas accumulate (precision touchpads).
    internal void ScrollByWheel(ItemsControl items, ScrollViewer scroll, double delta)
    {
        // When the direction reverses, the leftover fraction is dropped so it cannot cancel the
        // first notch in the new direction.
        if (Math.Sign(delta) != Math.Sign(_wheelDelta))
        {
            _wheelDelta = 0;
        }
        _wheelDelta += delta;
        // Truncation toward zero: deltas of 0.4, 0.4 and 0.4 add up to 1.2, which gives one notch
        // and leaves 0.2.
        var notches = (int)_wheelDelta;
        _wheelDelta -= notches;
        if (notches == 0)
        {
            return;
        }
        var rows = GetRowOffsets(items, scroll);
        if (rows.Length == 0)
        {
            return;
        }
        // The current row is the one whose top is closest to the present offset.
        var current = Array.IndexOf(rows, rows.MinBy(row => Math.Abs(row - scroll.VerticalOffset)));
        // A positive delta moves to an earlier row; the index is clamped to the first and last
        // row.
        SetOffset(scroll, rows[Math.Clamp(current - notches, 0, rows.Length - 1)]);
    }

    /// End-of-motion pinning: settle on the adjacent row for explicit movement, or on the
    /// nearest row when there was none.
    internal void SnapToRow(ItemsControl items, ScrollViewer scroll)
    {
        var rows = GetRowOffsets(items, scroll);
        var offset = scroll.VerticalOffset;
        if (rows.Length == 0)
        {
            _lastSnappedOffset = offset;
            return;
        }
        // Every comparison allows half a pixel so that rounding in layout positions is not read as
        // movement.
        var movingDown = offset > _lastSnappedOffset + 0.5;
        // Moving down takes the first row at or below the offset, and moving up takes the last row
        // at or above it; each falls back to the end row. With no movement, the nearest row is
        // used. Example: rows 0, 32 and 64, last snap 0, offset 10, so the motion is down and the
        // target is 32.
        var target = movingDown
            ? rows.FirstOrDefault(row => row >= offset - 0.5, rows[^1])
            : offset < _lastSnappedOffset - 0.5
                ? rows.LastOrDefault(row => row <= offset + 0.5, rows[0])
                : rows.MinBy(row => Math.Abs(row - offset));
        _lastSnappedOffset = target;
        SetOffset(scroll, target);
    }

    private static double[] GetRowOffsets(ItemsControl items, ScrollViewer scroll)
    {
        // Row tops beyond ScrollableHeight cannot be reached as offsets, so they are left out.
        var maximum = scroll.ScrollableHeight;
        return [.. GetCandidates(items)
            .Select(child => LayoutInformation.GetLayoutSlot(child).Y)
            .Distinct()
            .Where(top => top <= maximum + 0.5)];
    }

    private static void ScrollToNearestRow(ItemsControl items, ScrollViewer scroll, double desired)
    {
        var rows = GetRowOffsets(items, scroll);
        if (rows.Length > 0)
        {
            SetOffset(scroll, rows.MinBy(row => Math.Abs(row - desired)));
        }
    }

    private static void SetOffset(ScrollViewer scroll, double offset)
    {
        // Changes smaller than half a pixel are skipped to avoid needless view changes.
        if (Math.Abs(scroll.VerticalOffset - offset) > 0.5)
        {
            scroll.ChangeView(null, offset, null, true);
        }
    }

    /// Scrolls just enough to see the target row fully, then settles on the nearest row boundary.
    private static void BringIntoView(ItemsControl items, ScrollViewer scroll, FrameworkElement target)
    {
        var slot = LayoutInformation.GetLayoutSlot(target);
        var offset = scroll.VerticalOffset;
        var viewport = scroll.ViewportHeight;
        // A slot above the viewport aligns its top with the top edge, and a slot below aligns its
        // bottom with the bottom edge. Example: offset 0, viewport 100 and slot 90 to 130 give 30,
        // which is then moved to the nearest row.
        if (slot.Y < offset)
        {
            offset = slot.Y;
        }
        else if (slot.Bottom > offset + viewport)
        {
            offset = slot.Bottom - viewport;
        }
        ScrollToNearestRow(items, scroll, offset);
    }

    internal static IReadOnlyList<FrameworkElement> GetCandidates(ItemsControl items)
    {
        var list = new List<FrameworkElement>();
        if (items.ItemsPanelRoot is not { } panel)
        {
            return list;
        }
        foreach (var child in panel.Children.OfType<FrameworkElement>())
        {
            // Hidden children, zero-height children and children that are not tags are excluded,
            // so they take no part in row calculations or navigation.
            if (child.Visibility != Visibility.Visible || LayoutInformation.GetLayoutSlot(child).Height <= 0 || child.DataContext is not HistoryTagFilter)
            {
                continue;
            }
            list.Add(child);
        }
        return list;
    }

    internal static void Navigate(ItemsControl items, ScrollViewer scroll, HistoryViewModel model, bool forward, bool vertical = false)
    {
        var candidates = GetCandidates(items);
        // Vertical navigation passes each tag's slot X, Y and width to SelectTagInAdjacentRow,
        // while horizontal navigation passes the tags in panel order.
        var target = vertical
            ? model.SelectTagInAdjacentRow([.. candidates.Select(child =>
            {
                var slot = LayoutInformation.GetLayoutSlot(child);
                return ((HistoryTagFilter)child.DataContext, slot.X, slot.Y, slot.Width);
            })], forward)
            : model.SelectAdjacentTag([.. candidates.Select(child => (HistoryTagFilter)child.DataContext)], forward);
        if (target is not null)
        {
            // The target is matched by reference among the same candidates; First throws if it is
            // not one of them.
            BringIntoView(items, scroll, candidates.First(child => child.DataContext == target));
        }
    }
}
