using System;
using System.Collections.Generic;

namespace Torlavex.Common.Utils
{
    /// <summary>
    /// Allows each key at most count requests within a sliding window.
    /// </summary>
    public class RateLimiter
    {
        private readonly int r_count;
        private readonly TimeSpan r_window;
        private readonly Dictionary<string, Queue<DateTime>> r_requests = new Dictionary<string, Queue<DateTime>>();

        public RateLimiter(int count, TimeSpan window)
        {
            r_count = count;
            r_window = window;
        }

        /// <summary>
        /// True, and the request is counted, while the key has made fewer than count requests in the window.
        /// </summary>
        public bool CheckRequest(string key)
        {
            lock (r_requests)
            {
                var now = DateTime.UtcNow;
                if (!r_requests.TryGetValue(key, out var times))
                {
                    r_requests[key] = times = new Queue<DateTime>();
                }
                while (times.Count > 0 && now - times.Peek() >= r_window)
                {
                    times.Dequeue();
                }
                if (times.Count >= r_count)
                {
                    return false;
                }
                times.Enqueue(now);
                return true;
            }
        }
    }
}
