/*
 * Base for a worker with one dedicated thread that runs the subclass's Work method once Start is
 * called; the thread ends when Work returns.
 */
using System.Collections.Concurrent;
using System.Threading;

namespace Villain.Threading
{
    public abstract class QueueWorker
    {
        protected readonly ConcurrentQueue<object> _items = new ConcurrentQueue<object>();
        protected readonly Thread _thread;

        public QueueWorker()
        {
            _thread = new Thread(Work);
        }

        public virtual void Start()
        {
            _thread.Start();
        }

        protected abstract void Work();
    }
}
