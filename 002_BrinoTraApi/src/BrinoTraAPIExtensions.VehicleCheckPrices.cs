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
            /// Gets a list of prices for each plans/service type
            /// </summary>
            /// <remarks>
            /// Get a list of plan/service type combinations with associated prices and
            /// availability
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='provider'>
            /// </param>
            public static DTOCommandResultListDTOVehicleCheckPrice GetVehicleCheckPrices(this IBrinoTraAPI operations, int? provider = default(int?))
            {
                // The provider defaults to null. Leaving it out is passed on to the server, which
                // decides what an unset provider means.
                return operations.GetVehicleCheckPricesAsync(provider).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a list of prices for each plans/service type
            /// </summary>
            /// <remarks>
            /// Get a list of plan/service type combinations with associated prices and
            /// availability
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='provider'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOVehicleCheckPrice> GetVehicleCheckPricesAsync(this IBrinoTraAPI operations, int? provider = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The provider is forwarded as given. The response is disposed after the price
                // list has been read.
                using (var _result = await operations.GetVehicleCheckPricesWithHttpMessagesAsync(provider, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list comes back inside the command-result wrapper and may be empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a list of prices for each plans/service type
            /// </summary>
            /// <remarks>
            /// Get a list of plan/service type combinations with associated prices and
            /// availability
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='provider'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOVehicleCheckPrice> GetVehicleCheckPricesWithHttpMessages(this IBrinoTraAPI operations, int? provider = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Uses CancellationToken.None. The caller must dispose the returned response.
                return operations.GetVehicleCheckPricesWithHttpMessagesAsync(provider, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
