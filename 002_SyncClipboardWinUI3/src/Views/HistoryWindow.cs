/*
 * Keeps a history-list TextBlock's text in step with a history record's Text and the compact list
 * mode, and sets the accessible name and tooltip of the "show more tags" button.
 * HistoryRecordTracker subscribes to PropertyChanged on one record and one list-mode proxy and
 * forwards the relevant changes to callbacks. HistoryListTextBinding owns a tracker and refreshes
 * its TextBlock from those callbacks. SetRecord drops the old subscriptions before adding new
 * ones, and Release detaches both.
 */
using System;
using System.ComponentModel;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.ViewModels.Sub;
using SyncClipboard.WinUI3.ValueConverters;

namespace SyncClipboard.WinUI3.Views;

public sealed partial class HistoryWindow
{
    // Accessible name and tooltip of the "show more tags" button of a history item.
    private static void ApplyShowMoreTagsButtonText(Button button)
    {
        // A null button is ignored, not treated as an error.
        if (button == null)
        {
            return;
        }
        AutomationProperties.SetName(button, Strings.HistoryTagsShowMore);
        ToolTipService.SetToolTip(button, Strings.HistoryTagsShowMore);
    }

    // Follows a history record and the current list mode and reports their changes.
    private sealed class HistoryRecordTracker
    {
        private readonly Action<string> onRecordChanged;
        private readonly Action onListModeChanged;
        private HistoryRecordVM record;
        private HistoryListModeProxy modeProxy;

        public HistoryRecordTracker(Action<string> onRecordChanged, Action onListModeChanged)
        {
            this.onRecordChanged = onRecordChanged;
            this.onListModeChanged = onListModeChanged;
        }

        public HistoryRecordVM Record => record;

        public void Track(HistoryRecordVM newRecord)
        {
            // Unsubscribing first means the old record's events stop reaching the callbacks, and
            // re-tracking the same record leaves only one handler attached.
            if (record != null)
            {
                record.PropertyChanged -= Record_PropertyChanged;
            }
            record = newRecord;
            if (newRecord != null)
            {
                newRecord.PropertyChanged += Record_PropertyChanged;
            }
        }

        public void TrackListMode(HistoryListModeProxy newModeProxy)
        {
            // The object casts force a reference comparison. Passing the proxy already tracked
            // returns early, which avoids subscribing the same handler twice.
            if ((object)newModeProxy == (object)modeProxy)
            {
                return;
            }
            // The old proxy is detached and cleared before any new one is attached.
            if (modeProxy != null)
            {
                ((INotifyPropertyChanged)modeProxy).PropertyChanged -= ModeProxy_PropertyChanged;
                modeProxy = null;
            }
            if (newModeProxy != null)
            {
                modeProxy = newModeProxy;
                ((INotifyPropertyChanged)newModeProxy).PropertyChanged += ModeProxy_PropertyChanged;
            }
        }

        public void Release()
        {
            // Passing null to both methods detaches every handler the tracker holds.
            Track(null);
            TrackListMode(null);
        }

        private void Record_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is HistoryRecordVM)
            {
                onRecordChanged?.Invoke(e.PropertyName);
            }
        }

        private void ModeProxy_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name signals that all properties changed, so it also
            // triggers the list-mode callback.
            if (sender is HistoryListModeProxy
                && (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "IsCompactListMode"))
            {
                onListModeChanged?.Invoke();
            }
        }
    }

    // Shows the text of a history record, shortened for the current list mode.
    private sealed class HistoryListTextBinding
    {
        /// <summary>
        /// The weak reference stops this binding from keeping the TextBlock alive. Once the
        /// TextBlock is collected, Refresh does nothing.
        /// </summary>
        private readonly WeakReference<TextBlock> target;
        private readonly HistoryRecordTracker tracker;

        public HistoryListTextBinding(TextBlock textBlock)
        {
            target = new WeakReference<TextBlock>(textBlock);
            tracker = new HistoryRecordTracker(OnRecordChanged, Refresh);
        }

        public void SetRecord(HistoryRecordVM record)
        {
            // Release runs before the null check, so SetRecord(null) leaves nothing subscribed.
            tracker.Release();
            if (record == null)
            {
                return;
            }
            tracker.Track(record);
            tracker.TrackListMode(HistoryListModeProxy.Current);
            Refresh();
        }

        public void Release()
        {
            tracker.Release();
        }

        private void OnRecordChanged(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || propertyName == "Text")
            {
                Refresh();
            }
        }

        private void Refresh()
        {
            var record = tracker.Record;
            // HistoryListModeProxy.Current is read again on every refresh, not taken from the
            // tracker. If Current is null, the text is left unchanged.
            var modeProxy = HistoryListModeProxy.Current;
            if (record == null || modeProxy == null || !target.TryGetTarget(out var textBlock))
            {
                return;
            }
            // The text shown depends on both the record's Text and the IsCompactListMode flag.
            textBlock.Text = ConvertMethod.LimitHistoryListText(record.Text, modeProxy.IsCompactListMode);
        }
    }
}
