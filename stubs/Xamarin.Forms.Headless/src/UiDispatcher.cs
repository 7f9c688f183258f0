// Stands in for the phone's main (UI) thread under Xamarin.Forms: one thread that runs posted work in order, and the synchronization context of the awaits that start on it.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms.Headless
{
    /// <summary>
    /// Everything that touches the pages runs here, one item after another: Device.BeginInvokeOnMainThread,
    /// timers, animations, the continuations of awaits begun on this thread, and the screen's commands.
    /// It counts queued items and running async void methods (the commands and event handlers), so a
    /// caller can wait until the app has nothing left to do.
    /// </summary>
    public sealed class UiDispatcher : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback Callback, object State)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        private readonly Thread thread;
        private int pending;
        private int operations;

        public UiDispatcher()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "UI" };
            thread.Start();
        }

        /// <summary>
        /// Raised on the UI thread for an exception that escapes a work item (on the phone, the app
        /// would crash). Without a handler it is written to standard error.
        /// </summary>
        public event Action<Exception> UnhandledException;

        /// <summary>
        /// Runs on the UI thread after each work item.
        /// </summary>
        internal event Action AfterWork;

        public bool IsInvokeRequired => Thread.CurrentThread != thread;

        /// <summary>
        /// True when nothing is queued or running and no async void method begun here is still awaiting.
        /// </summary>
        public bool IsIdle => Volatile.Read(ref pending) == 0 && Volatile.Read(ref operations) == 0;

        public override void Post(SendOrPostCallback d, object state)
        {
            Interlocked.Increment(ref pending);
            queue.Add((d, state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            Invoke(() => d(state));
        }

        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref operations);

        public override SynchronizationContext CreateCopy() => this;

        public void BeginInvoke(Action action) => Post(_ => action(), null);

        /// <summary>
        /// Runs the function on the UI thread and waits for its result; an exception it throws is
        /// thrown here.
        /// </summary>
        public T Invoke<T>(Func<T> function)
        {
            if (!IsInvokeRequired)
            {
                return function();
            }

            var completion = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Post(_ =>
            {
                try
                {
                    completion.SetResult(function());
                }
                catch (Exception e)
                {
                    completion.SetException(e);
                }
            }, null);
            return completion.Task.GetAwaiter().GetResult();
        }

        public void Invoke(Action action) => Invoke(() => { action(); return true; });

        /// <summary>
        /// Starts the asynchronous function on the UI thread; the task ends when the function's task ends.
        /// </summary>
        public Task<T> InvokeAsync<T>(Func<Task<T>> function)
        {
            var completion = new TaskCompletionSource<Task<T>>(TaskCreationOptions.RunContinuationsAsynchronously);
            Post(_ =>
            {
                try
                {
                    completion.SetResult(function());
                }
                catch (Exception e)
                {
                    completion.SetException(e);
                }
            }, null);
            return completion.Task.Unwrap();
        }

        public Task InvokeAsync(Func<Task> function) => InvokeAsync(async () => { await function(); return true; });

        /// <summary>
        /// Waits until the dispatcher has stayed idle for a short while (work that waits on the network
        /// outside any async void method is not seen). Throws TimeoutException when it does not
        /// happen within the timeout.
        /// </summary>
        public async Task WhenIdleAsync(TimeSpan timeout)
        {
            var settle = TimeSpan.FromMilliseconds(50);
            var deadline = DateTime.UtcNow + timeout;
            var idleSince = DateTime.MaxValue;
            while (true)
            {
                if (!IsIdle)
                {
                    idleSince = DateTime.MaxValue;
                }
                else if (idleSince == DateTime.MaxValue)
                {
                    idleSince = DateTime.UtcNow;
                }
                else if (DateTime.UtcNow - idleSince >= settle)
                {
                    return;
                }

                if (DateTime.UtcNow > deadline)
                {
                    throw new TimeoutException($"The UI thread was still busy after {timeout}.");
                }

                await Task.Delay(10).ConfigureAwait(false);
            }
        }

        private void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var (callback, state) in queue.GetConsumingEnumerable())
            {
                try
                {
                    callback(state);
                    AfterWork?.Invoke();
                }
                catch (Exception e)
                {
                    Report(e);
                }
                finally
                {
                    Interlocked.Decrement(ref pending);
                }
            }
        }

        private void Report(Exception e)
        {
            var handler = UnhandledException;
            if (handler != null)
            {
                handler(e);
            }
            else
            {
                Console.Error.WriteLine($"[unhandled exception on the UI thread] {e}");
            }
        }
    }
}
