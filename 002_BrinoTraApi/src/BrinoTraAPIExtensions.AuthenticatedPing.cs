namespace BrinoTra.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Collections.Generic;
    using System.Net.Http;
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
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<string> PingWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Passes CancellationToken.None, so this blocking call cannot be cancelled. The
                // caller owns the returned response and must dispose it.
                return operations.PingWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Ping the API
            /// </summary>
            /// <remarks>
            /// Operation to confirm that the API is authenticated
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string AuthenticatedPing(this IBrinoTraAPI operations)
            {
                // Blocks until the authenticated ping completes. It only tells you whether the
                // credentials on the client are accepted; it changes nothing on the server.
                return operations.AuthenticatedPingAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Ping the API
            /// </summary>
            /// <remarks>
            /// Operation to confirm that the API is authenticated
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> AuthenticatedPingAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no extra headers. The response is disposed once its body has
                // been read.
                using (var _result = await operations.AuthenticatedPingWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The string body is returned after the wrapper drops the status code and
                    // headers.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Ping the API
            /// </summary>
            /// <remarks>
            /// Operation to confirm that the API is authenticated
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<string> AuthenticatedPingWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Use this form to see the status and headers of the authenticated ping. The
                // returned response is not disposed here, so disposing it is the caller's job.
                return operations.AuthenticatedPingWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
