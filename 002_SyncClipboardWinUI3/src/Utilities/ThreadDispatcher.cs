/*
 * Runs work on the thread that owns the given DispatcherQueue, calling it directly when already
 * there and otherwise queuing it through the CommunityToolkit EnqueueAsync extension.
 */
using Microsoft.UI.Dispatching;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using SyncClipboard.Core.Interfaces;
using System;

namespace SyncClipboard.WinUI3.Utilities
{
    internal class ThreadDispatcher: IThreadDispatcher
    {
        /// <summary>
        /// The thread that owns this queue counts as the main thread, and HasThreadAccess on it
        /// decides every branch below.
        /// </summary>
        private DispatcherQueue _dispatcherQueue;

        public ThreadDispatcher(DispatcherQueue dispatcherQueue)
        {
            _dispatcherQueue = dispatcherQueue;
        }

        public bool IsMainThread => _dispatcherQueue.HasThreadAccess;

        public Task RunOnMainThreadAsync(Action action)
        {
            if (_dispatcherQueue.HasThreadAccess)
            {
                // When run directly, an exception from the action is thrown to the caller at once
                // rather than returned as a faulted task.
                action();
                return Task.CompletedTask;
            }
            else
            {
                return _dispatcherQueue.EnqueueAsync(action);
            }
        }

        public Task<T> RunOnMainThreadAsync<T>(Func<Task<T>> func)
        {
            if (_dispatcherQueue.HasThreadAccess)
            {
                return func();
            }
            else
            {
                // The returned task completes only after the async work inside func finishes, not
                // when it starts.
                return _dispatcherQueue.EnqueueAsync(func);
            }
        }

        public Task RunOnMainThreadAsync(Func<Task> func)
        {
            if (_dispatcherQueue.HasThreadAccess)
            {
                return func();
            }
            else
            {
                return _dispatcherQueue.EnqueueAsync(func);
            }
        }
    }
}
