/*
 * Runs a loop on the worker thread that drains queued callbacks, hands each one to the thread
 * pool, then sleeps one millisecond before polling again. As a result, callbacks run concurrently
 * and in no fixed order.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Villain.Threading;

namespace Villain.Networking.Packets
{
    public class PacketWorker : QueueWorker
    {
        public PacketWorker() : this(false) { }
        /// <summary>
        /// Passing true starts the thread at once; a Thread cannot be started twice, so Start must
        /// not be called again.
        /// </summary>
        public PacketWorker(bool start = false) : base()
        {
            if (start)
            {
                Start();
            }
        }

        private readonly ConcurrentQueue<Action> _queue = new ConcurrentQueue<Action>();
        private readonly int _sleep = 1;
        private bool isRunning = false;

        public void Enqueue(Action callback)
        {
            _queue.Enqueue(callback);
        }

        public override void Start()
        {
            isRunning = true;
            base.Start();
        }

        public void Stop()
        {
            // Only clears the flag; the loop ends after its current pass, and callbacks still
            // queued stay there unrun.
            isRunning = false;
        }

        public void HandleCallback(object callback)
        {
            ((Action)callback).Invoke();
        }

        protected override void Work()
        {
            while (isRunning)
            {
                while (_queue.TryDequeue(out Action callback))
                {
                    ThreadPool.QueueUserWorkItem(HandleCallback, callback);
                }

                Thread.Sleep(_sleep);
            }
        }
    }
}
