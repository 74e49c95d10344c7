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
            /// Get a list of the current accounts outgoing offers
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts outgoing offers
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            public static DTOCommandResultListDTOVehicleOffer GetOutgoingOffersByStatus(this IBrinoTraAPI operations, int offerStatus)
            {
                // offerStatus is required here as well; it takes the same kind of int as the
                // outgoing offers count.
                return operations.GetOutgoingOffersByStatusAsync(offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of the current accounts outgoing offers
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts outgoing offers
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOVehicleOffer> GetOutgoingOffersByStatusAsync(this IBrinoTraAPI operations, int offerStatus, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The status is forwarded unchanged. The response is disposed after the offers
                // have been read.
                using (var _result = await operations.GetOutgoingOffersByStatusWithHttpMessagesAsync(offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list comes back inside the wrapper and may be empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a list of the current accounts outgoing offers
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts outgoing offers
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOVehicleOffer> GetOutgoingOffersByStatusWithHttpMessages(this IBrinoTraAPI operations, int offerStatus, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetOutgoingOffersByStatusWithHttpMessagesAsync(offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of the current accounts incoming offers
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts incoming offers
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            public static DTOCommandResultListDTOVehicleOffer GetIncomingOffersByStatus(this IBrinoTraAPI operations, int offerStatus)
            {
                // offerStatus is required; it takes the same kind of int as the incoming offers
                // count.
                return operations.GetIncomingOffersByStatusAsync(offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of the current accounts incoming offers
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts incoming offers
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOVehicleOffer> GetIncomingOffersByStatusAsync(this IBrinoTraAPI operations, int offerStatus, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The status is forwarded unchanged. The response is disposed after the offers
                // have been read.
                using (var _result = await operations.GetIncomingOffersByStatusWithHttpMessagesAsync(offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list comes back inside the wrapper and may be empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a list of the current accounts incoming offers
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts incoming offers
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOVehicleOffer> GetIncomingOffersByStatusWithHttpMessages(this IBrinoTraAPI operations, int offerStatus, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetIncomingOffersByStatusWithHttpMessagesAsync(offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the current account purchased vehicles
            /// </summary>
            /// <remarks>
            /// Get the current account purchased vehicles
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultListDTOPurchasedVehicle GetPurchasedVehicles(this IBrinoTraAPI operations)
            {
                // Takes no filter; the list covers the current account only.
                return operations.GetPurchasedVehiclesAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the current account purchased vehicles
            /// </summary>
            /// <remarks>
            /// Get the current account purchased vehicles
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOPurchasedVehicle> GetPurchasedVehiclesAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the list has been read.
                using (var _result = await operations.GetPurchasedVehiclesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The purchased vehicles come back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the current account purchased vehicles
            /// </summary>
            /// <remarks>
            /// Get the current account purchased vehicles
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOPurchasedVehicle> GetPurchasedVehiclesWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.GetPurchasedVehiclesWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
