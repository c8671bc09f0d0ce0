// Stand-in for the Android platform (Android.OS): the bundle, the handler and the one main looper
// thread, which runs every post in order.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.OS
{
    public class Bundle
    {
    }

    public class Handler
    {
        // Queues the action on the main looper thread
        public bool Post(Action action)
        {
            Looper.Main.Post(action);
            return true;
        }
    }

    internal sealed class Looper
    {
        internal static readonly Looper Main = new Looper();

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        Looper()
        {
            // An exception here ends the process, as an uncaught one on Android's main thread does
            new Thread(() =>
            {
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true, Name = "main" }.Start();
        }

        internal void Post(Action action)
        {
            queue.Add(action);
        }
    }
}
