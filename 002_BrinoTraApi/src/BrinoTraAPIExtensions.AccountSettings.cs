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
            /// Get the current account settings that you are logged in as
            /// </summary>
            /// <remarks>
            /// Get the current account settings that you are logged in as
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultDTOAccountSettings GetAccountSettings(this IBrinoTraAPI operations)
            {
                // Blocks until the account settings of the signed-in identity have been fetched.
                return operations.GetAccountSettingsAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the current account settings that you are logged in as
            /// </summary>
            /// <remarks>
            /// Get the current account settings that you are logged in as
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOAccountSettings> GetAccountSettingsAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The settings depend only on who is signed in. Passing null sends no extra
                // headers.
                using (var _result = await operations.GetAccountSettingsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The command-result wrapper comes back; the HTTP response is disposed when
                    // the using block ends.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the current account settings that you are logged in as
            /// </summary>
            /// <remarks>
            /// Get the current account settings that you are logged in as
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOAccountSettings> GetAccountSettingsWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Uses CancellationToken.None. The response is returned undisposed for the caller
                // to release.
                return operations.GetAccountSettingsWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
