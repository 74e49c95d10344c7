using System.Threading;

namespace GarveRo.Core.Common.Cancellation
{
    /// <summary>
    /// Hands out the token of a cancellation source, so a caller in another app domain can pass
    /// the source itself and the callee reads its token.
    /// </summary>
    public interface ITokenSource
    {
        CancellationToken Token { get; }
    }
}
