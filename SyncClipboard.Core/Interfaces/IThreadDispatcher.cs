/*
 * Runs actions on the main thread as awaitable tasks and tells whether the caller is already
 * there.
 */
namespace SyncClipboard.Core.Interfaces;

public interface IThreadDispatcher
{
    bool IsMainThread { get; }
    Task RunOnMainThreadAsync(Action action);
    Task<T> RunOnMainThreadAsync<T>(Func<Task<T>> func);
    Task RunOnMainThreadAsync(Func<Task> func);
}
