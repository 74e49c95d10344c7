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
            /// Verifies if the provided login mfa otp is valid
            /// </summary>
            /// <remarks>
            /// Verifies if the provided login mfa otp is valid
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='request'>
            /// The verification token and password
            /// </param>
            public static bool? VerifyMfaCode(this IBrinoTraAPI operations, DTOVerifyOtp request = default(DTOVerifyOtp))
            {
                // The result is a nullable bool: besides true and false, a null is passed straight
                // on to the caller.
                return operations.VerifyMfaCodeAsync(request).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Verifies if the provided login mfa otp is valid
            /// </summary>
            /// <remarks>
            /// Verifies if the provided login mfa otp is valid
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
            public static async Task<bool?> VerifyMfaCodeAsync(this IBrinoTraAPI operations, DTOVerifyOtp request = default(DTOVerifyOtp), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is forwarded as given, null by default. The response is disposed
                // after the body has been read.
                using (var _result = await operations.VerifyMfaCodeWithHttpMessagesAsync(request, null, cancellationToken).ConfigureAwait(false))
                {
                    // A null body comes back as a null bool?, so callers must not treat a missing
                    // value as false.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Verifies if the provided login mfa otp is valid
            /// </summary>
            /// <remarks>
            /// Verifies if the provided login mfa otp is valid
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
            public static HttpOperationResponse<bool?> VerifyMfaCodeWithHttpMessages(this IBrinoTraAPI operations, DTOVerifyOtp request = default(DTOVerifyOtp), Dictionary<string, List<string>> customHeaders = null)
            {
                // Returns the full response so the status can be told apart from a null body. The
                // caller must dispose it.
                return operations.VerifyMfaCodeWithHttpMessagesAsync(request, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
