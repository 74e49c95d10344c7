// Stand-in for the Transient Fault Handling application block: only the members its callers use.
using System;

namespace Microsoft.Practices.TransientFaultHandling
{
    /// <summary>
    /// Tells which exceptions are passing faults worth another try.
    /// </summary>
    public interface ITransientErrorDetectionStrategy
    {
        bool IsTransient(Exception ex);
    }
}
