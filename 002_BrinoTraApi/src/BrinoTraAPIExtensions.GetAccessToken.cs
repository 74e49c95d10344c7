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
            /// Get access token for an API karfts user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='refreshToken'>
            /// </param>
            /// <param name='clientId'>
            /// </param>
            /// <param name='clientSecret'>
            /// </param>
            public static DTOAccessTokenResult GetAccessToken(this IBrinoTraAPI operations, string refreshToken = default(string), string clientId = default(string), string clientSecret = default(string))
            {
                // All three values default to null, so calling with no arguments still sends a
                // request. The server decides whether missing values are rejected.
                return operations.GetAccessTokenAsync(refreshToken, clientId, clientSecret).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get access token for an API karfts user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='refreshToken'>
            /// </param>
            /// <param name='clientId'>
            /// </param>
            /// <param name='clientSecret'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOAccessTokenResult> GetAccessTokenAsync(this IBrinoTraAPI operations, string refreshToken = default(string), string clientId = default(string), string clientSecret = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Arguments are passed through in the same order: refresh token, client id, then
                // client secret. Reordering them here would send the secret in the wrong slot.
                using (var _result = await operations.GetAccessTokenWithHttpMessagesAsync(refreshToken, clientId, clientSecret, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the token result is returned. The HTTP response carrying it is disposed
                    // when the using block ends.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get access token for an API karfts user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='refreshToken'>
            /// </param>
            /// <param name='clientId'>
            /// </param>
            /// <param name='clientSecret'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAccessTokenResult> GetAccessTokenWithHttpMessages(this IBrinoTraAPI operations, string refreshToken = default(string), string clientId = default(string), string clientSecret = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks with CancellationToken.None. The caller must dispose the returned
                // response, which holds the token result.
                return operations.GetAccessTokenWithHttpMessagesAsync(refreshToken, clientId, clientSecret, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
