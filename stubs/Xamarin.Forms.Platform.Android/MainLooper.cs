// Stand-in for Android's main (UI) thread and its looper: one thread running posted work in order.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
    internal sealed class MainLooper
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;

        public MainLooper()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public bool IsMainThread => Thread.CurrentThread == thread;

        public void Post(Action action)
        {
            queue.Add(action);
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new LooperContext(this));

            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    // On a device this would end the app; here it is reported and the loop goes on.
                    Console.Error.WriteLine($"[main thread] unhandled: {ex}");
                }
            }
        }

        /// <summary>
        /// Lets awaits on the main thread come back to it, as on Android.
        /// </summary>
        sealed class LooperContext : SynchronizationContext
        {
            readonly MainLooper looper;

            public LooperContext(MainLooper looper)
            {
                this.looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                looper.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (looper.IsMainThread)
                {
                    d(state);
                    return;
                }

                using (var done = new ManualResetEventSlim())
                {
                    looper.Post(() =>
                    {
                        try { d(state); } finally { done.Set(); }
                    });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
