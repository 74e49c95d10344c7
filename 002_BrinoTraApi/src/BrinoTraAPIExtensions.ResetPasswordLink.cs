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
            /// Request password reset link
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='req'>
            /// </param>
            public static void RequestResetPasswordLink(this IBrinoTraAPI operations, DTOResetPasswordLinkRequest req = default(DTOResetPasswordLinkRequest))
            {
                // Returns nothing, so a successful call and an ignored one look the same to the
                // caller; only an exception signals failure.
                operations.RequestResetPasswordLinkAsync(req).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Request password reset link
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='req'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task RequestResetPasswordLinkAsync(this IBrinoTraAPI operations, DTOResetPasswordLinkRequest req = default(DTOResetPasswordLinkRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.RequestResetPasswordLinkWithHttpMessagesAsync(req, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Request password reset link
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='req'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse RequestResetPasswordLinkWithHttpMessages(this IBrinoTraAPI operations, DTOResetPasswordLinkRequest req = default(DTOResetPasswordLinkRequest), Dictionary<string, List<string>> customHeaders = null)
            {
                // Returns the bodiless response so the caller can read the status code. The caller
                // must dispose it.
                return operations.RequestResetPasswordLinkWithHttpMessagesAsync(req, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
