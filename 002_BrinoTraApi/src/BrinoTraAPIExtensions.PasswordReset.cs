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
            /// Verifies if the provided PasswordResetHmacRequest is valid
            /// </summary>
            /// <remarks>
            /// Verifies if the provided PasswordResetHmacRequest is valid
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The verification token and password
            /// </param>
            public static void VerifyPasswordResetHmacCode(this IBrinoTraAPI operations, DTOPasswordResetHmacRequest request = default(DTOPasswordResetHmacRequest))
            {
                // Returns nothing; a code that fails verification can only surface as an exception
                // from the underlying call.
                operations.VerifyPasswordResetHmacCodeAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Verifies if the provided PasswordResetHmacRequest is valid
            /// </summary>
            /// <remarks>
            /// Verifies if the provided PasswordResetHmacRequest is valid
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The verification token and password
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task VerifyPasswordResetHmacCodeAsync(this IBrinoTraAPI operations, DTOPasswordResetHmacRequest request = default(DTOPasswordResetHmacRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.VerifyPasswordResetHmacCodeWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Verifies if the provided PasswordResetHmacRequest is valid
            /// </summary>
            /// <remarks>
            /// Verifies if the provided PasswordResetHmacRequest is valid
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The verification token and password
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse VerifyPasswordResetHmacCodeWithHttpMessages(this IBrinoTraAPI operations, DTOPasswordResetHmacRequest request = default(DTOPasswordResetHmacRequest), Dictionary<string, List<string>> customHeaders = null)
            {
                // Use this form when the caller needs the status of the verification. The caller
                // must dispose the response.
                return operations.VerifyPasswordResetHmacCodeWithHttpMessagesAsync(request, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the user's mc3 account data, specifically for the password reset.
            /// </summary>
            /// <remarks>
            /// Gets the user's mc3 account data, specifically for the password reset.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The verification token and password
            /// </param>
            public static DTOMc3AccountDataPasswordReset GetMc3AccountDataPasswordReset(this IBrinoTraAPI operations, DTOPasswordResetHmacRequest request = default(DTOPasswordResetHmacRequest))
            {
                // Takes the same request type as the verification call. The account data is tied
                // to the reset request that is passed in.
                return operations.GetMc3AccountDataPasswordResetAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the user's mc3 account data, specifically for the password reset.
            /// </summary>
            /// <remarks>
            /// Gets the user's mc3 account data, specifically for the password reset.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The verification token and password
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOMc3AccountDataPasswordReset> GetMc3AccountDataPasswordResetAsync(this IBrinoTraAPI operations, DTOPasswordResetHmacRequest request = default(DTOPasswordResetHmacRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request defaults to null and is forwarded unchanged. The response is
                // disposed after the body has been read.
                using (var _result = await operations.GetMc3AccountDataPasswordResetWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // The account data object is returned by itself, without the status.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the user's mc3 account data, specifically for the password reset.
            /// </summary>
            /// <remarks>
            /// Gets the user's mc3 account data, specifically for the password reset.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The verification token and password
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOMc3AccountDataPasswordReset> GetMc3AccountDataPasswordResetWithHttpMessages(this IBrinoTraAPI operations, DTOPasswordResetHmacRequest request = default(DTOPasswordResetHmacRequest), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetMc3AccountDataPasswordResetWithHttpMessagesAsync(request, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
