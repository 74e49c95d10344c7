namespace BrinoTra.Api
{
    using Microsoft.Rest;
    using Models;
    using System;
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
            /// Creates a temporary access token for a document.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='documentURI'>
            /// </param>
            /// <param name='minutesUntilExpiry'>
            /// </param>
            public static DTOCommandResultString CreateTemporaryAccessToken(this IBrinoTraAPI operations, string documentURI = default(string), int? minutesUntilExpiry = default(int?))
            {
                // Both arguments default to null, so the expiry is left to the server unless it is
                // given. For example, passing 15 asks for a token that expires after fifteen
                // minutes.
                return operations.CreateTemporaryAccessTokenAsync(documentURI, minutesUntilExpiry).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates a temporary access token for a document.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='documentURI'>
            /// </param>
            /// <param name='minutesUntilExpiry'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultString> CreateTemporaryAccessTokenAsync(this IBrinoTraAPI operations, string documentURI = default(string), int? minutesUntilExpiry = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The document URI and the minutes are forwarded in that order. The response is
                // disposed after the token has been read.
                using (var _result = await operations.CreateTemporaryAccessTokenWithHttpMessagesAsync(documentURI, minutesUntilExpiry, null, cancellationToken).ConfigureAwait(false))
                {
                    // The token string comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Creates a temporary access token for a document.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='documentURI'>
            /// </param>
            /// <param name='minutesUntilExpiry'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultString> CreateTemporaryAccessTokenWithHttpMessages(this IBrinoTraAPI operations, string documentURI = default(string), int? minutesUntilExpiry = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.CreateTemporaryAccessTokenWithHttpMessagesAsync(documentURI, minutesUntilExpiry, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
