// Stand-in for the Transient Fault Handling application block: only the members its callers use.
using System;
using System.Threading;

namespace Microsoft.Practices.TransientFaultHandling
{
    /// <summary>
    /// Runs an action, and runs it again after the strategy's wait while it fails with an
    /// exception the detection strategy calls transient and the strategy allows another try.
    /// </summary>
    public class RetryPolicy
    {
        private readonly ITransientErrorDetectionStrategy errorDetectionStrategy;
        private readonly RetryStrategy retryStrategy;

        public RetryPolicy(ITransientErrorDetectionStrategy errorDetectionStrategy, RetryStrategy retryStrategy)
        {
            this.errorDetectionStrategy = errorDetectionStrategy;
            this.retryStrategy = retryStrategy;
        }

        public TResult ExecuteAction<TResult>(Func<TResult> func)
        {
            for (int retryCount = 0; ; retryCount++)
            {
                TimeSpan delay;
                try
                {
                    return func();
                }
                catch (Exception ex)
                {
                    if (!errorDetectionStrategy.IsTransient(ex) || !retryStrategy.ShouldRetry(retryCount, ex, out delay))
                        throw;
                }

                Thread.Sleep(delay);
            }
        }
    }
}
