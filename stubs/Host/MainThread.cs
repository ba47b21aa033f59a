// Stands in for the phone's main (UI) thread: work is run on the calling thread, and the app's
// `async void` handlers are followed to their end. Their awaits come back here (posted to this context)
// and Run returns only when every handler started inside it has finished.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Host
{
    sealed class MainThread : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback callback, object state)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        int running;

        public static void Run(Action action)
        {
            var previous = Current;
            var mainThread = new MainThread();
            SetSynchronizationContext(mainThread);
            try
            {
                action();
                mainThread.RunUntilIdle();
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));
        public override void Send(SendOrPostCallback d, object state) => d(state);
        public override SynchronizationContext CreateCopy() => this;

        // Called by every `async void` method as it starts and as it ends.
        public override void OperationStarted() => Interlocked.Increment(ref running);

        public override void OperationCompleted()
        {
            if (Interlocked.Decrement(ref running) == 0)
                queue.Add((_ => { }, null));
        }

        void RunUntilIdle()
        {
            while (true)
            {
                while (queue.TryTake(out var work))
                    work.callback(work.state);
                if (Volatile.Read(ref running) == 0)
                    return;
                if (!queue.TryTake(out var next, TimeSpan.FromSeconds(30)))
                    throw new TimeoutException("An async handler of the app did not finish within 30 s.");
                next.callback(next.state);
            }
        }
    }
}
