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
            /// Login the user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='req'>
            /// Login request object
            /// </param>
            public static DTOAuthResult Login(this IBrinoTraAPI operations, DTOAuthRequest req = default(DTOAuthRequest))
            {
                // The request defaults to null, so a login with no argument is still sent. The
                // server is left to reject it.
                return operations.LoginAsync(req).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Login the user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='req'>
            /// Login request object
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOAuthResult> LoginAsync(this IBrinoTraAPI operations, DTOAuthRequest req = default(DTOAuthRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no extra headers. The response is disposed after the auth
                // result is read.
                using (var _result = await operations.LoginWithHttpMessagesAsync(req, null, cancellationToken).ConfigureAwait(false))
                {
                    // The auth result is returned by itself, without the HTTP status, so a failed
                    // login shows up through the DTO or an exception.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Login the user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='req'>
            /// Login request object
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAuthResult> LoginWithHttpMessages(this IBrinoTraAPI operations, DTOAuthRequest req = default(DTOAuthRequest), Dictionary<string, List<string>> customHeaders = null)
            {
                // Returns the full response so the caller can inspect the status and headers of
                // the login. The caller must dispose it.
                return operations.LoginWithHttpMessagesAsync(req, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
