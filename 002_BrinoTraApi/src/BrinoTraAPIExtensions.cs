namespace BrinoTra.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for BrinoTraAPI.
    /// </summary>
    public static partial class BrinoTraAPIExtensions
    {
            /// <summary>
            /// Ping the API
            /// </summary>
            /// <remarks>
            /// Operation to confirm that the API is operational
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string Ping(this IBrinoTraAPI operations)
            {
                // Blocks the calling thread until the ping finishes. GetAwaiter().GetResult()
                // rethrows the original exception rather than wrapping it in an
                // AggregateException.
                return operations.PingAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Ping the API
            /// </summary>
            /// <remarks>
            /// Operation to confirm that the API is operational
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> PingAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no extra headers. The using block disposes the HTTP response
                // once the body has been taken.
                using (var _result = await operations.PingWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is read before the using block disposes the response, so the caller
                    // never handles the raw HTTP messages.
                    return _result.Body;
                }
            }

    }
}
