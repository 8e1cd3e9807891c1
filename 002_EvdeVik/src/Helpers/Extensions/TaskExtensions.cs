/*
 * Task helpers: Interleaved hands out the given tasks in the order they finish.
 */
namespace EvdeVik.Helpers.Extensions;

public static class TaskExtensions
{
    /// <summary>
    /// Returns one bucket per task. The n-th bucket completes with the n-th task to finish, so
    /// awaiting the buckets in order yields the tasks in completion order. When the token is
    /// cancelled, the buckets not yet filled are cancelled.
    /// </summary>
    public static Task<Task<T>>[] Interleaved<T>(this IEnumerable<Task<T>> tasks, CancellationToken token = default)
    {
        var inputTasks = tasks.ToList();
        var buckets = new TaskCompletionSource<Task<T>>[inputTasks.Count];
        for (var i = 0; i < buckets.Length; i++)
            buckets[i] = new TaskCompletionSource<Task<T>>(TaskCreationOptions.RunContinuationsAsynchronously);

        var nextIndex = -1;
        foreach (var inputTask in inputTasks)
        {
            inputTask.ContinueWith(completed =>
            {
                var bucket = buckets[Interlocked.Increment(ref nextIndex)];
                bucket.TrySetResult(completed);
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        if (token.CanBeCanceled)
        {
            token.Register(() =>
            {
                foreach (var bucket in buckets)
                    bucket.TrySetCanceled(token);
            });
        }

        return buckets.Select(bucket => bucket.Task).ToArray();
    }
}
