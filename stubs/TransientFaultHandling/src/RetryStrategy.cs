// Stand-in for the Transient Fault Handling application block: only the members its callers use.
using System;

namespace Microsoft.Practices.TransientFaultHandling
{
    /// <summary>
    /// Decides whether a failed attempt is tried again, and after how long.
    /// </summary>
    public abstract class RetryStrategy
    {
        protected RetryStrategy(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// True, with the wait in delay, when the attempt after retryCount retries may run.
        /// </summary>
        public abstract bool ShouldRetry(int retryCount, Exception lastException, out TimeSpan delay);
    }
}
