// Stand-in for Amib.Threading's SmartThreadPool (not served by any registry): the members the
// IXDEBEX window calls, running queued work on the .NET thread pool, at most MaxThreads at a time.
using System.Collections.Generic;
using System.Threading;

namespace Amib.Threading
{
    public delegate void Action();

    public class SmartThreadPool
    {
        private readonly Queue<Action> _queue = new Queue<Action>();
        private int _running;

        public int MaxThreads = 25;

        public void QueueWorkItem(Action action)
        {
            lock (_queue)
            {
                _queue.Enqueue(action);
                if (_running >= MaxThreads) return;
                _running++;
            }
            ThreadPool.QueueUserWorkItem(Run);
        }

        private void Run(object state)
        {
            while (true)
            {
                Action action;
                lock (_queue)
                {
                    if (_queue.Count == 0) { _running--; return; }
                    action = _queue.Dequeue();
                }
                try { action(); } catch { }
            }
        }
    }
}
