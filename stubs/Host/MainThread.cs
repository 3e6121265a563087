// Stand-in for the phone's main (UI) thread: one thread with a work queue and a
// SynchronizationContext, behind MAUI's IDispatcher/IDispatcherProvider. View-model work,
// awaited continuations, UI updates and animation frames all run here, one at a time, as on the phone.

using System.Collections.Concurrent;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using Microsoft.Maui.Animations;

namespace Prirobex.Host;

/// <summary>
/// The main thread's loop. The host runs it on the program's own thread: work posted from any
/// thread is queued and run here.
/// </summary>
public sealed class MainLoop : SynchronizationContext
{
    private readonly ConcurrentQueue<Action> _queue = new();
    private readonly AutoResetEvent _signal = new(false);
    private readonly Thread _thread = Thread.CurrentThread;
    private static readonly WorkWatch Work = new();
    private int _pendingDelayed;
    private bool _changed = true;

    /// <summary>
    /// The fewest pool threads seen busy since a loop was first installed: those held for good by
    /// whoever runs the loops (a test runner's blocked threads), not by the app's work.
    /// </summary>
    private static int _poolFloor = int.MaxValue;

    /// <summary>Called when the queue has run dry after work ran, before the loop waits (the host syncs the screen here).</summary>
    public Action? Idle { get; set; }

    /// <summary>Called with an exception that escaped a work item.</summary>
    public Action<Exception>? Crashed { get; set; }

    public bool IsMainThread => Thread.CurrentThread == _thread;

    public void Install()
    {
        _poolFloor = Math.Min(_poolFloor, PoolThreadsBusy());
        SetSynchronizationContext(this);
        DispatcherProvider.SetCurrent(new HostDispatcherProvider(new HostDispatcher(this)));
    }

    public override void Post(SendOrPostCallback d, object? state) => Enqueue(() => d(state));

    public override void Send(SendOrPostCallback d, object? state)
    {
        if (IsMainThread)
        {
            d(state);
            return;
        }

        using var done = new ManualResetEventSlim();
        Exception? error = null;
        Enqueue(() =>
        {
            try { d(state); }
            catch (Exception e) { error = e; }
            finally { done.Set(); }
        });
        done.Wait();
        if (error != null) throw error;
    }

    public override SynchronizationContext CreateCopy() => this;

    public void Enqueue(Action action)
    {
        _queue.Enqueue(action);
        _signal.Set();
    }

    /// <summary>Tells the loop that something ran outside it (a command), so Idle is called again.</summary>
    public void MarkChanged() => _changed = true;

    private void IdleIfChanged()
    {
        if (!_changed) return;
        _changed = false;
        Idle?.Invoke();
    }

    /// <summary>Wakes the loop without work (new input arrived).</summary>
    public void Wake() => _signal.Set();

    /// <summary>Runs the action after the delay; until then the loop does not count as settled.</summary>
    public void EnqueueDelayed(TimeSpan delay, Action action)
    {
        Interlocked.Increment(ref _pendingDelayed);
        Timer? timer = null;
        timer = new Timer(_ =>
        {
            timer?.Dispose();
            Enqueue(() =>
            {
                Interlocked.Decrement(ref _pendingDelayed);
                action();
            });
        }, null, delay, Timeout.InfiniteTimeSpan);
    }

    /// <summary>Runs queued work until nothing is left; returns whether anything ran.</summary>
    public bool RunPending()
    {
        var ran = false;
        while (_queue.TryDequeue(out var action))
        {
            ran = _changed = true;
            try
            {
                action();
            }
            catch (Exception e)
            {
                Crashed?.Invoke(e);
            }
        }

        return ran;
    }

    /// <summary>Runs queued work, then waits for more until <paramref name="until"/> says stop.</summary>
    public void Pump(Func<bool> until, int waitMs = 50)
    {
        while (true)
        {
            if (RunPending()) continue;
            IdleIfChanged();
            if (!_queue.IsEmpty) continue;
            if (until()) return;
            _signal.WaitOne(waitMs);
        }
    }

    /// <summary>
    /// Lets pending async work settle: runs the queue until it has been empty for
    /// <paramref name="quietMs"/> with no web request, no thread-pool work, no delayed dispatch and no
    /// Task.Delay started since the last settle outstanding (a delay's end counts as work: its
    /// continuation may still be on its way to the loop); or until <paramref name="maxMs"/> have passed.
    /// </summary>
    public void Settle(int quietMs, int maxMs)
    {
        var total = Stopwatch.StartNew();
        var quiet = Stopwatch.StartNew();
        while (total.ElapsedMilliseconds < maxMs)
        {
            if (RunPending())
            {
                quiet.Restart();
                continue;
            }

            IdleIfChanged();
            if (!_queue.IsEmpty) continue;
            if (Work.HttpInFlight > 0 || Volatile.Read(ref _pendingDelayed) > 0 || Work.AnyNewDelay || Work.TakeDelayEnded() || PoolBusy())
            {
                quiet.Restart();
            }
            else if (quiet.ElapsedMilliseconds >= quietMs)
            {
                break;
            }

            _signal.WaitOne(20);
        }

        // Delays still pending now are long-lived (polling loops): later settles don't wait for them.
        Work.MarkDelaysOld();
    }

    /// <summary>
    /// Whether the thread pool has work queued, or running beyond the floor (file reads and writes,
    /// Task.Run): the app's awaits on it come back to the loop.
    /// </summary>
    private static bool PoolBusy()
    {
        var busy = PoolThreadsBusy();
        _poolFloor = Math.Min(_poolFloor, busy);
        return busy > _poolFloor || ThreadPool.PendingWorkItemCount > 0;
    }

    private static int PoolThreadsBusy()
    {
        ThreadPool.GetMaxThreads(out var max, out _);
        ThreadPool.GetAvailableThreads(out var available, out _);
        return max - available - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
    }

    /// <summary>
    /// Watches the work in flight: web requests (any HttpClient in the process) and the Task.Delay
    /// timers started on the main loop, whose continuations come back to it when they end.
    /// </summary>
    private sealed class WorkWatch : EventListener
    {
        private int _httpInFlight;
        private int _delayEnded;

        /// <summary>The pending delays by task id: true for those started since the last settle.</summary>
        private readonly ConcurrentDictionary<int, bool> _delays = new();

        public int HttpInFlight => Volatile.Read(ref _httpInFlight);

        public bool AnyNewDelay => _delays.Any(delay => delay.Value);

        /// <summary>Whether a delay started on the loop has ended since the last call.</summary>
        public bool TakeDelayEnded() => Interlocked.Exchange(ref _delayEnded, 0) == 1;

        public void MarkDelaysOld()
        {
            foreach (var id in _delays.Keys) _delays.TryUpdate(id, false, true);
        }

        protected override void OnEventSourceCreated(EventSource source)
        {
            if (source.Name == "System.Net.Http") EnableEvents(source, EventLevel.Informational);
            // Keyword 8 (AsyncCausalityOperation): Task.Delay's begin and end, among the async operations.
            if (source.Name == "System.Threading.Tasks.TplEventSource") EnableEvents(source, EventLevel.Informational, (EventKeywords)8);
        }

        protected override void OnEventWritten(EventWrittenEventArgs e)
        {
            switch (e.EventName)
            {
                case "RequestStart":
                    Interlocked.Increment(ref _httpInFlight);
                    break;
                case "RequestStop":
                    Interlocked.Decrement(ref _httpInFlight);
                    break;
                case "TraceOperationBegin" when e.Payload![1] is "Task.Delay" && SynchronizationContext.Current is MainLoop:
                    _delays[(int)e.Payload[0]!] = true;
                    break;
                case "TraceOperationEnd":
                    if (_delays.TryRemove((int)e.Payload![0]!, out _)) Volatile.Write(ref _delayEnded, 1);
                    break;
            }
        }
    }
}

/// <summary>MAUI's dispatcher for the main thread.</summary>
public sealed class HostDispatcher(MainLoop loop) : IDispatcher
{
    public bool IsDispatchRequired => !loop.IsMainThread;

    public bool Dispatch(Action action)
    {
        loop.Enqueue(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        loop.EnqueueDelayed(delay, action);
        return true;
    }

    public IDispatcherTimer CreateTimer() => new HostDispatcherTimer(loop);
}

/// <summary>Every thread gets the main thread's dispatcher.</summary>
public sealed class HostDispatcherProvider(IDispatcher dispatcher) : IDispatcherProvider
{
    public IDispatcher GetForCurrentThread() => dispatcher;
}

/// <summary>A dispatcher timer whose ticks run on the main loop.</summary>
public sealed class HostDispatcherTimer(MainLoop loop) : IDispatcherTimer
{
    private Timer? _timer;

    public TimeSpan Interval { get; set; }
    public bool IsRepeating { get; set; } = true;
    public bool IsRunning => _timer != null;
    public event EventHandler? Tick;

    public void Start()
    {
        Stop();
        var period = IsRepeating ? Interval : Timeout.InfiniteTimeSpan;
        _timer = new Timer(_ => loop.Enqueue(() =>
        {
            if (!IsRunning) return;
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }), null, Interval, period);
    }

    public void Stop()
    {
        _timer?.Dispose();
        _timer = null;
    }
}

/// <summary>
/// The animation ticker: each frame runs on the main loop, as the phone's choreographer runs it on
/// the main thread, so a running animation keeps the loop from settling.
/// </summary>
public sealed class HostTicker : Ticker
{
    private IDispatcherTimer? _timer;

    public override bool IsRunning => _timer != null;

    public override void Start()
    {
        if (_timer != null) return;
        _timer = Dispatcher.GetForCurrentThread()!.CreateTimer();
        _timer.Interval = TimeSpan.FromMilliseconds(1000.0 / MaxFps);
        _timer.Tick += (_, _) => Fire?.Invoke();
        _timer.Start();
    }

    public override void Stop()
    {
        _timer?.Stop();
        _timer = null;
    }
}
