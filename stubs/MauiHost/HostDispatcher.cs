// Stand-in for MAUI's platform dispatcher on net10.0: runs dispatched work at once on the calling
// thread (no dispatch is ever required); delayed work and timers run on the thread pool.
using Microsoft.Maui.Dispatching;

namespace MauiHost;

public sealed class HostDispatcher : IDispatcher, IDispatcherProvider
{
    public bool IsDispatchRequired => false;

    public IDispatcher? GetForCurrentThread() => this;

    public bool Dispatch(Action action)
    {
        action();
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => Run(action), TaskScheduler.Default);
        return true;
    }

    public IDispatcherTimer CreateTimer() => new HostDispatcherTimer();

    // Work that runs off the caller's stack must not end the process: its errors are kept.
    internal static void Run(Action action)
    {
        try
        {
            action();
        }
        catch (Exception ex)
        {
            Platform.DispatchErrors.Enqueue(ex);
        }
    }
}

public sealed class HostDispatcherTimer : IDispatcherTimer
{
    private readonly object _gate = new();
    private Timer? _timer;

    public TimeSpan Interval { get; set; }

    public bool IsRepeating { get; set; } = true;

    public bool IsRunning { get; private set; }

    public event EventHandler? Tick;

    public void Start()
    {
        lock (_gate)
        {
            _timer?.Dispose();
            IsRunning = true;
            var period = IsRepeating ? Interval : Timeout.InfiniteTimeSpan;
            _timer = new Timer(_ => OnTick(), null, Interval, period);
        }
    }

    public void Stop()
    {
        lock (_gate)
        {
            IsRunning = false;
            _timer?.Dispose();
            _timer = null;
        }
    }

    private void OnTick()
    {
        if (!IsRunning)
            return;
        if (!IsRepeating)
            Stop();
        HostDispatcher.Run(() => Tick?.Invoke(this, EventArgs.Empty));
    }
}
