// Stand-in for the Transient Fault Handling application block: only the members its callers use.
using System;

namespace Microsoft.Practices.TransientFaultHandling
{
    /// <summary>
    /// Retries up to retryCount times; after the n-th failure (n from 0) it waits minBackoff plus
    /// (2^n - 1) times a delta drawn within 20% of deltaBackoff, capped at maxBackoff.
    /// </summary>
    public class ExponentialBackoff : RetryStrategy
    {
        private readonly int retryCount;
        private readonly TimeSpan minBackoff;
        private readonly TimeSpan maxBackoff;
        private readonly TimeSpan deltaBackoff;
        private readonly Random random = new Random();

        public ExponentialBackoff(string name, int retryCount, TimeSpan minBackoff, TimeSpan maxBackoff, TimeSpan deltaBackoff)
            : base(name)
        {
            this.retryCount = retryCount;
            this.minBackoff = minBackoff;
            this.maxBackoff = maxBackoff;
            this.deltaBackoff = deltaBackoff;
        }

        public override bool ShouldRetry(int currentRetryCount, Exception lastException, out TimeSpan delay)
        {
            if (currentRetryCount >= retryCount)
            {
                delay = TimeSpan.Zero;
                return false;
            }

            double delta;
            lock (random)
                delta = (Math.Pow(2.0, currentRetryCount) - 1.0) * deltaBackoff.TotalMilliseconds * (0.8 + random.NextDouble() * 0.4);
            delay = TimeSpan.FromMilliseconds(Math.Min(minBackoff.TotalMilliseconds + delta, maxBackoff.TotalMilliseconds));
            return true;
        }
    }
}
