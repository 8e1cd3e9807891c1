// Stand-in for AsyncAwaitBestPractices' SafeFireAndForget on net10.0: runs a task without awaiting
// it and hands any exception to onException instead of losing or rethrowing it. Not the package's code.
namespace AsyncAwaitBestPractices;

public static class SafeFireAndForgetExtensions
{
    public static async void SafeFireAndForget(this Task task, Action<Exception>? onException = null, bool continueOnCapturedContext = false)
    {
        try
        {
            await task.ConfigureAwait(continueOnCapturedContext);
        }
        catch (Exception ex)
        {
            onException?.Invoke(ex);
        }
    }
}
