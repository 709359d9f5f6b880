using System;
using System.Diagnostics;
using System.Windows.Threading;

namespace TorlaVexTools.Helpers
{
    /// <summary>
    /// A countdown: Tick fires on the dispatcher every interval until the remaining time runs out.
    /// </summary>
    public class HighPrecisionTimer
    {
        private readonly DispatcherTimer timer;
        private readonly Stopwatch stopwatch = new Stopwatch();
        private TimeSpan remaining;

        public event EventHandler Tick;

        public HighPrecisionTimer(TimeSpan interval, Dispatcher dispatcher)
        {
            timer = new DispatcherTimer(interval, DispatcherPriority.Render, OnTick, dispatcher);
            timer.Stop();
        }

        public void Start(TimeSpan remaining)
        {
            this.remaining = remaining;
            stopwatch.Restart();
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
            stopwatch.Stop();
        }

        /// <summary>
        /// The time still remaining, never below zero.
        /// </summary>
        public TimeSpan GetCurrentTime()
        {
            var left = remaining - stopwatch.Elapsed;
            return left > TimeSpan.Zero ? left : TimeSpan.Zero;
        }

        private void OnTick(object sender, EventArgs e)
        {
            Tick?.Invoke(this, EventArgs.Empty);
            if (GetCurrentTime() == TimeSpan.Zero)
            {
                timer.Stop();
                stopwatch.Stop();
            }
        }
    }
}
