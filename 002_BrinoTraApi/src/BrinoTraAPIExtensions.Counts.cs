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
            /// Get a count of the current accounts buying offers
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            public static DTOCommandResultInt32 OutgoingOffersCount(this IBrinoTraAPI operations, int offerStatus)
            {
                // offerStatus is a required int with no default; which statuses are valid is
                // decided by the server.
                return operations.OutgoingOffersCountAsync(offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the current accounts buying offers
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultInt32> OutgoingOffersCountAsync(this IBrinoTraAPI operations, int offerStatus, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The status is forwarded unchanged. The response is disposed after the count has
                // been read.
                using (var _result = await operations.OutgoingOffersCountWithHttpMessagesAsync(offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The count is an int inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a count of the current accounts buying offers
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultInt32> OutgoingOffersCountWithHttpMessages(this IBrinoTraAPI operations, int offerStatus, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.OutgoingOffersCountWithHttpMessagesAsync(offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the current accounts incoming offers
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            public static DTOCommandResultInt32 IncomingOffersCount(this IBrinoTraAPI operations, int offerStatus)
            {
                // Like the outgoing count, this takes a required int status with no default.
                return operations.IncomingOffersCountAsync(offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the current accounts incoming offers
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultInt32> IncomingOffersCountAsync(this IBrinoTraAPI operations, int offerStatus, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The status is forwarded unchanged. The response is disposed after the count has
                // been read.
                using (var _result = await operations.IncomingOffersCountWithHttpMessagesAsync(offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The count is an int inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a count of the current accounts incoming offers
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultInt32> IncomingOffersCountWithHttpMessages(this IBrinoTraAPI operations, int offerStatus, Dictionary<string, List<string>> customHeaders = null)
            {
                // Uses CancellationToken.None. The caller must dispose the returned response.
                return operations.IncomingOffersCountWithHttpMessagesAsync(offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the current accounts unread buyer comments
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultInt32 UnansweredQuestionsCount(this IBrinoTraAPI operations)
            {
                // Takes no arguments; the count is for the current account.
                return operations.UnansweredQuestionsCountAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the current accounts unread buyer comments
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultInt32> UnansweredQuestionsCountAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no extra headers. The response is disposed after the count
                // has been read.
                using (var _result = await operations.UnansweredQuestionsCountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The count comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a count of the current accounts unread buyer comments
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultInt32> UnansweredQuestionsCountWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.UnansweredQuestionsCountWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the vehicles in the shortlist
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultInt32 ShortlistCount(this IBrinoTraAPI operations)
            {
                // Takes no arguments; the count is scoped to the authenticated account.
                return operations.ShortlistCountAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the vehicles in the shortlist
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultInt32> ShortlistCountAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the count has been read.
                using (var _result = await operations.ShortlistCountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The count comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a count of the vehicles in the shortlist
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultInt32> ShortlistCountWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.ShortlistCountWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the vehicles in the selling area
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultInt32 SellingCount(this IBrinoTraAPI operations)
            {
                // Takes no arguments; the count covers the current account's selling area.
                return operations.SellingCountAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the vehicles in the selling area
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultInt32> SellingCountAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the count has been read.
                using (var _result = await operations.SellingCountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The count comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a count of the vehicles in the selling area
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultInt32> SellingCountWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.SellingCountWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the vehicles in the recommended area
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultInt32 RecommendedCount(this IBrinoTraAPI operations)
            {
                // Takes no arguments; the count covers the current account's recommended area.
                return operations.RecommendedCountAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the vehicles in the recommended area
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultInt32> RecommendedCountAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the count has been read.
                using (var _result = await operations.RecommendedCountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The count comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a count of the vehicles in the recommended area
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultInt32> RecommendedCountWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.RecommendedCountWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the vehicles from preferred suppliers in the last specified
            /// number of days
            /// </summary>
            /// <remarks>
            /// Get a count of the vehicles from preferred suppliers in the last specified
            /// number of days
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='numberOfDays'>
            /// Number of days
            /// </param>
            public static DTOCommandResultInt32 PreferredSuppliersVehicleCount(this IBrinoTraAPI operations, int numberOfDays)
            {
                // numberOfDays is a required int. For example, 7 counts vehicles from preferred
                // suppliers over the last seven days; how zero or negative values are handled is
                // up to the server.
                return operations.PreferredSuppliersVehicleCountAsync(numberOfDays).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the vehicles from preferred suppliers in the last specified
            /// number of days
            /// </summary>
            /// <remarks>
            /// Get a count of the vehicles from preferred suppliers in the last specified
            /// number of days
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='numberOfDays'>
            /// Number of days
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultInt32> PreferredSuppliersVehicleCountAsync(this IBrinoTraAPI operations, int numberOfDays, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The day count is forwarded unchanged. The response is disposed after the count
                // has been read.
                using (var _result = await operations.PreferredSuppliersVehicleCountWithHttpMessagesAsync(numberOfDays, null, cancellationToken).ConfigureAwait(false))
                {
                    // The count comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a count of the vehicles from preferred suppliers in the last specified
            /// number of days
            /// </summary>
            /// <remarks>
            /// Get a count of the vehicles from preferred suppliers in the last specified
            /// number of days
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='numberOfDays'>
            /// Number of days
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultInt32> PreferredSuppliersVehicleCountWithHttpMessages(this IBrinoTraAPI operations, int numberOfDays, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.PreferredSuppliersVehicleCountWithHttpMessagesAsync(numberOfDays, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the vehicles in relation to the current account
            /// </summary>
            /// <remarks>
            /// Get a count of the vehicles in relation to the current account
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultInt32 AllCount(this IBrinoTraAPI operations)
            {
                // Returns one total. Use AllCounts to get the breakdown by area.
                return operations.AllCountAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a count of the vehicles in relation to the current account
            /// </summary>
            /// <remarks>
            /// Get a count of the vehicles in relation to the current account
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultInt32> AllCountAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the count has been read.
                using (var _result = await operations.AllCountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The total comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a count of the vehicles in relation to the current account
            /// </summary>
            /// <remarks>
            /// Get a count of the vehicles in relation to the current account
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultInt32> AllCountWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.AllCountWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get all counts of the vehicles in relation to the current account
            /// </summary>
            /// <remarks>
            /// Get all counts of the vehicles in relation to the current account
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultDTOCounts AllCounts(this IBrinoTraAPI operations)
            {
                // A single request that returns all the counts in one object, which saves calling
                // each count method in turn.
                return operations.AllCountsAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get all counts of the vehicles in relation to the current account
            /// </summary>
            /// <remarks>
            /// Get all counts of the vehicles in relation to the current account
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOCounts> AllCountsAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the counts object has been read.
                using (var _result = await operations.AllCountsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The counts object comes back inside the command-result wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get all counts of the vehicles in relation to the current account
            /// </summary>
            /// <remarks>
            /// Get all counts of the vehicles in relation to the current account
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOCounts> AllCountsWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.AllCountsWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
