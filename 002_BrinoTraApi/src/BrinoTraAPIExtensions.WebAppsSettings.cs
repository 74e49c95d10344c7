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
            /// Get the global settings for the web app by its ID
            /// </summary>
            /// <remarks>
            /// Get the global settings for the web app by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='webAppId'>
            /// </param>
            public static DTOCommandResultDTODZAccountDealershipsPayload AccountDealershipsWebAppsSettings(this IBrinoTraAPI operations, int? webAppId = default(int?))
            {
                // webAppId defaults to null, so the server decides which web app an unset id
                // refers to.
                return operations.AccountDealershipsWebAppsSettingsAsync(webAppId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the global settings for the web app by its ID
            /// </summary>
            /// <remarks>
            /// Get the global settings for the web app by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='webAppId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTODZAccountDealershipsPayload> AccountDealershipsWebAppsSettingsAsync(this IBrinoTraAPI operations, int? webAppId = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The id is forwarded unchanged. The response is disposed after the payload has
                // been read.
                using (var _result = await operations.AccountDealershipsWebAppsSettingsWithHttpMessagesAsync(webAppId, null, cancellationToken).ConfigureAwait(false))
                {
                    // The payload comes back inside the command-result wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the global settings for the web app by its ID
            /// </summary>
            /// <remarks>
            /// Get the global settings for the web app by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='webAppId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTODZAccountDealershipsPayload> AccountDealershipsWebAppsSettingsWithHttpMessages(this IBrinoTraAPI operations, int? webAppId = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.AccountDealershipsWebAppsSettingsWithHttpMessagesAsync(webAppId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
