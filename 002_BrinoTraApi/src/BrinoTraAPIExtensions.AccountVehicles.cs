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
            /// Get a list of the current accounts vehicles that are for buying
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts vehicles that are for buying
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            public static DTOCommandResultListDTOVehicleResult GetVehiclesBuying(this IBrinoTraAPI operations, int offerStatus)
            {
                // offerStatus is a required int with no default.
                return operations.GetVehiclesBuyingAsync(offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of the current accounts vehicles that are for buying
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts vehicles that are for buying
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOVehicleResult> GetVehiclesBuyingAsync(this IBrinoTraAPI operations, int offerStatus, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The status is forwarded unchanged. The response is disposed after the list has
                // been read.
                using (var _result = await operations.GetVehiclesBuyingWithHttpMessagesAsync(offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list comes back inside the wrapper and may be empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a list of the current accounts vehicles that are for buying
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts vehicles that are for buying
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOVehicleResult> GetVehiclesBuyingWithHttpMessages(this IBrinoTraAPI operations, int offerStatus, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.GetVehiclesBuyingWithHttpMessagesAsync(offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of the current accounts vehicles that are for selling
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts vehicle that are for selling
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            public static DTOCommandResultListDTOVehicleResult GetVehiclesSelling(this IBrinoTraAPI operations, int offerStatus)
            {
                // Takes the same required offerStatus as GetVehiclesBuying.
                return operations.GetVehiclesSellingAsync(offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of the current accounts vehicles that are for selling
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts vehicle that are for selling
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOVehicleResult> GetVehiclesSellingAsync(this IBrinoTraAPI operations, int offerStatus, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The status is forwarded unchanged. The response is disposed after the list has
                // been read.
                using (var _result = await operations.GetVehiclesSellingWithHttpMessagesAsync(offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list comes back inside the wrapper and may be empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a list of the current accounts vehicles that are for selling
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts vehicle that are for selling
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOVehicleResult> GetVehiclesSellingWithHttpMessages(this IBrinoTraAPI operations, int offerStatus, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.GetVehiclesSellingWithHttpMessagesAsync(offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of the current accounts vehicles with questions
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts vehicles with questions
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultListDTOVehicleResult GetVehiclesQuestions(this IBrinoTraAPI operations)
            {
                // Takes no arguments; the vehicles with questions belong to the current account.
                return operations.GetVehiclesQuestionsAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of the current accounts vehicles with questions
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts vehicles with questions
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOVehicleResult> GetVehiclesQuestionsAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the list has been read.
                using (var _result = await operations.GetVehiclesQuestionsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a list of the current accounts vehicles with questions
            /// </summary>
            /// <remarks>
            /// Get a list of the current accounts vehicles with questions
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOVehicleResult> GetVehiclesQuestionsWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.GetVehiclesQuestionsWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
