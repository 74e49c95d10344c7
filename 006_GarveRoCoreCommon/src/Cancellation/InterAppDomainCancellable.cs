/*
 * Wraps a CancellationTokenSource in a MarshalByRefObject, so code in another app domain cancels
 * through a proxy; call Cancel before Dispose, which releases the source.
 */
using System;
using System.Threading;

namespace GarveRo.Core.Common.Cancellation
{
    public class InterAppDomainCancellable : MarshalByRefObject, ITokenSource, IDisposable
    {
        private readonly CancellationTokenSource _cancellationTokenSource;
        
        public InterAppDomainCancellable()
        {
            _cancellationTokenSource = new CancellationTokenSource();
        }

        public void Cancel()
        {
            _cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Explicit implementation exposes the token only through an ITokenSource reference.
        /// </summary>
        CancellationToken ITokenSource.Token => _cancellationTokenSource.Token;


        public void Dispose()
        {
            _cancellationTokenSource.Dispose();
        }
    }
}
