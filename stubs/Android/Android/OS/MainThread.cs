// Stand-in for the main looper of Android.OS: the phone's one UI thread. Work posted to it runs in
// order on that thread, which also carries a SynchronizationContext, so an await begun there
// resumes there, as on Android.
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Android.OS
{
    internal static class MainThread
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static readonly Thread thread = StartThread();

        /// <summary>The last exception the app let escape on the main thread (Android would crash).</summary>
        internal static Exception LastCrash { get; private set; }

        internal static bool IsCurrent => Thread.CurrentThread == thread;

        internal static void Post(Action action) => queue.Add(action);

        /// <summary>Runs the action on the main thread and waits for it; its exception is rethrown here.</summary>
        internal static void Run(Action action, TimeSpan timeout)
        {
            if (IsCurrent)
            {
                action();
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                if (!done.Wait(timeout))
                    throw new TimeoutException("The main thread stayed busy for " + timeout + ".");
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        static Thread StartThread()
        {
            var t = new Thread(Loop) { IsBackground = true, Name = "main" };
            t.Start();
            return t;
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainContext());
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    LastCrash = e;
                    Console.Error.WriteLine("main thread: " + e);
                }
            }
        }

        sealed class MainContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainThread.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => Run(() => d(state), Timeout.InfiniteTimeSpan);

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
