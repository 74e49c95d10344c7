namespace Elbelio.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Linq;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for ElbelioAPI.
    /// </summary>
    public static partial class ElbelioAPIExtensions
    {
            /// <summary>
            /// Returns the list of unanswered questions (vehicle comments) associated with the
            /// current dealership.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleVehicleComment>> GetUnansweredQuestionsWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocks until the question list arrives and returns the whole response
                // undisposed, so the caller must dispose it. Body may be null or an empty list,
                // and callers should treat both as "no unanswered questions" only if they have
                // checked which one they got. The token is fixed at CancellationToken.None.
                return operations.GetUnansweredQuestionsWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a count of the outgoing Offers
            /// by offer status.
            /// Default optional Search String parameter to "Any" so that the API's query parameter checks
            /// that the status is OK, then allow to pass an empty
            /// string to mean "any" status on call from iOS (so not relying on .NET client
            /// alone).
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// Any;
            /// Pending|OK_Accepted|Closed_Purchased|Closed_Rejected|Closed_Dead|Closed_Unknown
            /// </param>
            public static System.Nullable<int> OutgoingOffersCountAsync(this IElbelioAPI operations, string offerStatus)
            {
                // Despite the Async suffix, this method blocks the calling thread until the
                // request completes. The awaitable form is OutgoingOffersCountAsyncAsync.
                // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it
                // in an AggregateException. No cancellation token can be passed, so the call runs
                // until the request finishes or fails.
                return operations.OutgoingOffersCountAsyncAsync(offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a count of the outgoing Offers
            /// by offer status.
            /// Default optional Search String parameter to "Any" so that the API's query parameter checks
            /// that the status is OK, then allow to pass an empty
            /// string to mean "any" status on call from iOS (so not relying on .NET client
            /// alone).
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// Any;
            /// Pending|OK_Accepted|Closed_Purchased|Closed_Rejected|Closed_Dead|Closed_Unknown
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Nullable<int>>OutgoingOffersCountAsyncAsync(this IElbelioAPI operations, string offerStatus, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Passing null for customHeaders means no extra headers are added. The using block
                // disposes the HttpOperationResponse, and with it the HTTP request and response
                // messages, before control returns. Only the deserialized Body leaves the block,
                // so nothing returned depends on the disposed messages.
                using (var _result = await operations.OutgoingOffersCountAsyncWithHttpMessagesAsync(offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The count is typed int?, so a caller must handle null explicitly rather than
                    // read it as zero offers. offerStatus is passed through unchanged; this
                    // wrapper supplies no default, so every caller chooses the status value.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Returns a count of the outgoing Offers
            /// by offer status.
            /// Default optional Search String parameter to "Any" so that the API's query parameter checks
            /// that the status is OK, then allow to pass an empty
            /// string to mean "any" status on call from iOS (so not relying on .NET client
            /// alone).
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// Any;
            /// Pending|OK_Accepted|Closed_Purchased|Closed_Rejected|Closed_Dead|Closed_Unknown
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Nullable<int>> OutgoingOffersCountAsyncWithHttpMessages(this IElbelioAPI operations, string offerStatus, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The raw form returns the response undisposed. The caller owns it and must
                // dispose it after reading the status code, headers and Body.
                // CancellationToken.None means this blocking call cannot be cancelled.
                // ConfigureAwait(false) changes nothing here because nothing is awaited; GetResult
                // still blocks the current thread.
                return operations.OutgoingOffersCountAsyncWithHttpMessagesAsync(offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a count of the incoming Offers
            /// by offer status.
            /// Default optional Search String parameter to "Any" so that the API's query parameter checks
            /// that the status is OK, then allow to pass an empty
            /// string to mean "any" status on call from iOS (so not relying on .NET client
            /// alone).
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// Any;
            /// Pending|OK_Accepted|Closed_Purchased|Closed_Rejected|Closed_Dead|Closed_Unknown
            /// </param>
            public static System.Nullable<int> IncomingOffersCount(this IElbelioAPI operations, string offerStatus)
            {
                // Blocks until the count arrives. Unlike the outgoing counterpart, this name
                // carries no Async suffix, and the awaitable form is IncomingOffersCountAsync. Any
                // failure is rethrown unwrapped by GetResult.
                return operations.IncomingOffersCountAsync(offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a count of the incoming Offers
            /// by offer status.
            /// Default optional Search String parameter to "Any" so that the API's query parameter checks
            /// that the status is OK, then allow to pass an empty
            /// string to mean "any" status on call from iOS (so not relying on .NET client
            /// alone).
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// Any;
            /// Pending|OK_Accepted|Closed_Purchased|Closed_Rejected|Closed_Dead|Closed_Unknown
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Nullable<int>>IncomingOffersCountAsync(this IElbelioAPI operations, string offerStatus, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Sends no extra headers. The response is disposed before the count is returned,
                // so only Body, an int?, reaches the caller. offerStatus is forwarded unchanged,
                // with no default applied here.
                using (var _result = await operations.IncomingOffersCountWithHttpMessagesAsync(offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // A null count must be handled by the caller; it is not converted to zero
                    // here.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Returns a count of the incoming Offers
            /// by offer status.
            /// Default optional Search String parameter to "Any" so that the API's query parameter checks
            /// that the status is OK, then allow to pass an empty
            /// string to mean "any" status on call from iOS (so not relying on .NET client
            /// alone).
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// Any;
            /// Pending|OK_Accepted|Closed_Purchased|Closed_Rejected|Closed_Dead|Closed_Unknown
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Nullable<int>> IncomingOffersCountWithHttpMessages(this IElbelioAPI operations, string offerStatus, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller receives the response undisposed and must dispose it. The token is
                // fixed at CancellationToken.None, so this blocking call cannot be cancelled.
                return operations.IncomingOffersCountWithHttpMessagesAsync(offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a count of the number of unanswered questions for the given
            /// Dealership. You can also do this with a Lan / wide search but the executing
            /// dealership must have the dealership preference set to allow wholesale (and
            /// currently Units_on_hand is not being set on the API DTO user for this) so this
            /// needs to be done separately
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Nullable<int> UnansweredQuestionsCount(this IElbelioAPI operations)
            {
                // Blocks the calling thread. There are no parameters, so the count covers whatever
                // dealership the service treats as current for this client.
                return operations.UnansweredQuestionsCountAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a count of the number of unanswered questions for the given
            /// Dealership. You can also do this with a Lan / wide search but the executing
            /// dealership must have the dealership preference set to allow wholesale (and
            /// currently Units_on_hand is not being set on the API DTO user for this) so this
            /// needs to be done separately
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Nullable<int>>UnansweredQuestionsCountAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No custom headers are sent. The using block disposes the response before the
                // int? Body is returned.
                using (var _result = await operations.UnansweredQuestionsCountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is int?; a null here reaches the caller unchanged.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Returns a count of the number of unanswered questions for the given
            /// Dealership. You can also do this with a Lan / wide search but the executing
            /// dealership must have the dealership preference set to allow wholesale (and
            /// currently Units_on_hand is not being set on the API DTO user for this) so this
            /// needs to be done separately
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Nullable<int>> UnansweredQuestionsCountWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Returns the undisposed response for the caller to dispose. It cannot be
                // cancelled because the token is fixed at None.
                return operations.UnansweredQuestionsCountWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the count of the current executing dealership's shortlist. This is also
            /// available as <see cref="DTOWholesaleCounts.Shortlist"/> but so it can be
            /// polled independently
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Nullable<int> ShortlistCount(this IElbelioAPI operations)
            {
                // Blocks until the shortlist count arrives, and surfaces exceptions unwrapped.
                return operations.ShortlistCountAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the count of the current executing dealership's shortlist. This is also
            /// available as <see cref="DTOWholesaleCounts.Shortlist"/> but so it can be
            /// polled independently
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Nullable<int>>ShortlistCountAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Passes null headers and the caller's token. The response is disposed before
                // returning, and only the int? Body is kept.
                using (var _result = await operations.ShortlistCountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // A null count is passed through as is; callers should not assume zero.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Gets the count of the current executing dealership's shortlist. This is also
            /// available as <see cref="DTOWholesaleCounts.Shortlist"/> but so it can be
            /// polled independently
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Nullable<int>> ShortlistCountWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The raw form blocks and hands back an undisposed response that the caller owns.
                return operations.ShortlistCountWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Count of all wholesale vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Nullable<int> AllCountAsync(this IElbelioAPI operations)
            {
                // Blocking despite the Async suffix. The awaitable form is AllCountAsyncAsync, and
                // the raw forms are AllCountAsyncWithHttpMessages and
                // AllCountAsyncWithHttpMessagesAsync. Exceptions from the request surface
                // unwrapped through GetResult.
                return operations.AllCountAsyncAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Count of all wholesale vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Nullable<int>>AllCountAsyncAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Awaits without resuming on the caller's synchronization context for the rest of
                // this method. The response is disposed before the count is returned.
                using (var _result = await operations.AllCountAsyncWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is an int? Body; null is passed through unchanged.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Count of all wholesale vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Nullable<int>> AllCountAsyncWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Returns the undisposed response, which the caller must dispose. Cancellation is
                // not possible here.
                return operations.AllCountAsyncWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Count of 'selling' (everybody not-me) wholesale vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Nullable<int> SellingCountAsync(this IElbelioAPI operations)
            {
                // Blocking despite the Async suffix; the awaitable form is SellingCountAsyncAsync.
                // Renaming either member would break callers that rely on the current pairing of
                // blocking and awaitable names.
                return operations.SellingCountAsyncAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Count of 'selling' (everybody not-me) wholesale vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Nullable<int>>SellingCountAsyncAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Sends no extra headers and disposes the response once Body has been taken.
                using (var _result = await operations.SellingCountAsyncWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is int?; callers must handle null.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Count of 'selling' (everybody not-me) wholesale vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Nullable<int>> SellingCountAsyncWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Raw blocking form: the caller disposes the returned response, and the call
                // cannot be cancelled.
                return operations.SellingCountAsyncWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Count of fully recommended wholesale vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Nullable<int> RecommendedCount(this IElbelioAPI operations)
            {
                // Blocks until the recommended count arrives. No Async suffix appears here, and
                // the awaitable form is RecommendedCountAsync.
                return operations.RecommendedCountAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Count of fully recommended wholesale vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Nullable<int>>RecommendedCountAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed before returning, and only the int? Body is kept.
                using (var _result = await operations.RecommendedCountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // A null count is returned as null, not zero.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Count of fully recommended wholesale vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Nullable<int>> RecommendedCountWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller owns and must dispose the returned response. The token is fixed at
                // None.
                return operations.RecommendedCountWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Count of wholesale vehicles on general sale from
            /// preferred suppliers
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='days'>
            /// Number of days input field as number
            /// </param>
            public static System.Nullable<int> PreferredSuppliersVehicleCount(this IElbelioAPI operations, int days)
            {
                // days is a non-nullable int and is forwarded without any range check here. Zero
                // or negative values reach the service unchanged, and the service decides how to
                // treat them.
                return operations.PreferredSuppliersVehicleCountAsync(days).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Count of wholesale vehicles on general sale from
            /// preferred suppliers
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='days'>
            /// Number of days input field as number
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Nullable<int>>PreferredSuppliersVehicleCountAsync(this IElbelioAPI operations, int days, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // days is forwarded as given. The response is disposed once the int? Body has been
                // taken.
                using (var _result = await operations.PreferredSuppliersVehicleCountWithHttpMessagesAsync(days, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is int?; null passes through unchanged.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Count of wholesale vehicles on general sale from
            /// preferred suppliers
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='days'>
            /// Number of days input field as number
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Nullable<int>> PreferredSuppliersVehicleCountWithHttpMessages(this IElbelioAPI operations, int days, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Raw blocking form: days goes through unchecked, the response is returned
                // undisposed, and cancellation is not possible.
                return operations.PreferredSuppliersVehicleCountWithHttpMessagesAsync(days, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a number of counts of Wholesale Vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='days'>
            /// Number of days input field as number
            /// </param>
            public static Elbelio.Api.Models.DTOWholesaleCounts AllCounts(this IElbelioAPI operations, System.Nullable<int> days = default(int?))
            {
                // days is optional here, unlike in PreferredSuppliersVehicleCount. When omitted it
                // is null and is forwarded as null rather than as zero.
                return operations.AllCountsAsync(days).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a number of counts of Wholesale Vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='days'>
            /// Number of days input field as number
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOWholesaleCounts>AllCountsAsync(this IElbelioAPI operations, System.Nullable<int> days = default(int?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Forwards days, possibly null, with no custom headers. The response is disposed
                // after Body is taken.
                using (var _result = await operations.AllCountsWithHttpMessagesAsync(days, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is a DTOWholesaleCounts object, or null if the service returned none.
                    // Callers reading counts from it must check it first.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Returns a number of counts of Wholesale Vehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='days'>
            /// Number of days input field as number
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOWholesaleCounts> AllCountsWithHttpMessages(this IElbelioAPI operations, System.Nullable<int> days = default(int?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller disposes the returned response. days may be null, and the call cannot
                // be cancelled.
                return operations.AllCountsWithHttpMessagesAsync(days, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal> GetRegionsAsync(this IElbelioAPI operations)
            {
                // Blocking despite the Async suffix; the awaitable form is GetRegionsAsyncAsync.
                // The result is a lookup list for the vehicle form, and it may come back empty or
                // null. Callers binding it to fields should check for both.
                return operations.GetRegionsAsyncAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal>>GetRegionsAsyncAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No extra headers are sent. The lookup list outlives the disposed response
                // because it is the deserialized Body.
                using (var _result = await operations.GetRegionsAsyncWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list may be null or empty. Form fields bound to it should handle both.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal>> GetRegionsAsyncWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Raw blocking form: the caller owns and disposes the response, and the token is
                // fixed at None.
                return operations.GetRegionsAsyncWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal> GetManufacturers(this IElbelioAPI operations)
            {
                // Blocks until the manufacturer lookup list arrives. Failures surface unwrapped.
                return operations.GetManufacturersAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal>>GetManufacturersAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed before returning; only the deserialized list is kept.
                using (var _result = await operations.GetManufacturersWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list may be null or empty.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal>> GetManufacturersWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response. Cancellation is not possible.
                return operations.GetManufacturersWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal> GetBodyStyles(this IElbelioAPI operations)
            {
                // Blocks until the body-style lookup list arrives.
                return operations.GetBodyStylesAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal>>GetBodyStylesAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed once Body has been taken. No custom headers are sent.
                using (var _result = await operations.GetBodyStylesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list may be null or empty.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal>> GetBodyStylesWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Raw blocking form: the returned response is undisposed and owned by the caller.
                return operations.GetBodyStylesWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal> GetFuelTypes(this IElbelioAPI operations)
            {
                // Blocks until the fuel-type lookup list arrives.
                return operations.GetFuelTypesAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal>>GetFuelTypesAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed before returning, and the list is the deserialized
                // Body.
                using (var _result = await operations.GetFuelTypesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list may be null or empty.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Used for Vehicle Edit/Submit form lookup fields
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleLookupInternal>> GetFuelTypesWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller disposes the returned response. The token is fixed at None.
                return operations.GetFuelTypesWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of outgoing offers by status
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='status'>
            /// Any;Pending;Accepted;Rejected;Dead
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleVehicleOffer> GetOutgoingOffersByStatus(this IElbelioAPI operations, string status)
            {
                // status is a plain string forwarded unchanged. The documented values are not
                // checked here, so an unexpected value reaches the service as is.
                return operations.GetOutgoingOffersByStatusAsync(status).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of outgoing offers by status
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='status'>
            /// Any;Pending;Accepted;Rejected;Dead
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleVehicleOffer>>GetOutgoingOffersByStatusAsync(this IElbelioAPI operations, string status, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Forwards status unchanged with no extra headers. The response is disposed after
                // Body is taken.
                using (var _result = await operations.GetOutgoingOffersByStatusWithHttpMessagesAsync(status, null, cancellationToken).ConfigureAwait(false))
                {
                    // The offer list may be null or empty.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Get list of outgoing offers by status
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='status'>
            /// Any;Pending;Accepted;Rejected;Dead
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleVehicleOffer>> GetOutgoingOffersByStatusWithHttpMessages(this IElbelioAPI operations, string status, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Raw blocking form: status goes through unchecked, and the caller must dispose
                // the response.
                return operations.GetOutgoingOffersByStatusWithHttpMessagesAsync(status, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of incoming offers by status
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='status'>
            /// Any;Pending;Accepted;Rejected;Dead
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleVehicleOffer> GetIncomingOffersByStatus(this IElbelioAPI operations, string status)
            {
                // Blocks until the incoming offers arrive. status is forwarded without validation.
                return operations.GetIncomingOffersByStatusAsync(status).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of incoming offers by status
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='status'>
            /// Any;Pending;Accepted;Rejected;Dead
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleVehicleOffer>>GetIncomingOffersByStatusAsync(this IElbelioAPI operations, string status, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed before returning, and only the deserialized offers are
                // kept.
                using (var _result = await operations.GetIncomingOffersByStatusWithHttpMessagesAsync(status, null, cancellationToken).ConfigureAwait(false))
                {
                    // The offer list may be null or empty.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Get list of incoming offers by status
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='status'>
            /// Any;Pending;Accepted;Rejected;Dead
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesaleVehicleOffer>> GetIncomingOffersByStatusWithHttpMessages(this IElbelioAPI operations, string status, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller owns and disposes the returned response, and cancellation is not
                // possible.
                return operations.GetIncomingOffersByStatusWithHttpMessagesAsync(status, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of purchased vehicles offers for the current dealership. The DTO
            /// contains a SpecialPurchaseFee value which is set to the Special Purchase Fee
            /// (or default to 0)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesalePurchasedVehicle> GetPurchasedVehicles(this IElbelioAPI operations)
            {
                // Blocks until the purchased-vehicle list arrives. There are no filters, so the
                // list covers the current dealership as the service determines it.
                return operations.GetPurchasedVehiclesAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of purchased vehicles offers for the current dealership. The DTO
            /// contains a SpecialPurchaseFee value which is set to the Special Purchase Fee
            /// (or default to 0)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesalePurchasedVehicle>>GetPurchasedVehiclesAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No custom headers are sent. The response is disposed after Body is taken.
                using (var _result = await operations.GetPurchasedVehiclesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list may be null or empty.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Get list of purchased vehicles offers for the current dealership. The DTO
            /// contains a SpecialPurchaseFee value which is set to the Special Purchase Fee
            /// (or default to 0)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOWholesalePurchasedVehicle>> GetPurchasedVehiclesWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Raw blocking form: the caller disposes the response, and the token is fixed at
                // None.
                return operations.GetPurchasedVehiclesWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a dealership view. This exactly the same as the standard
            /// DealershipController.View method in the XPG API but we just filter the DTO to
            /// only contain Id and Name so leave it to the client (iOS) to configure their
            /// copy of the model.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The unique identifier of the dealership.
            /// </param>
            public static Elbelio.Api.Models.DTOWholesaleDealership GetSupplier(this IElbelioAPI operations, int id)
            {
                // id is forwarded without a check here; zero or negative ids reach the service
                // unchanged.
                return operations.GetSupplierAsync(id).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a dealership view. This exactly the same as the standard
            /// DealershipController.View method in the XPG API but we just filter the DTO to
            /// only contain Id and Name so leave it to the client (iOS) to configure their
            /// copy of the model.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The unique identifier of the dealership.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOWholesaleDealership>GetSupplierAsync(this IElbelioAPI operations, int id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed once the dealership DTO has been taken from Body.
                using (var _result = await operations.GetSupplierWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body may be null when the service returns no dealership, so callers should
                    // check it before use.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Get a dealership view. This exactly the same as the standard
            /// DealershipController.View method in the XPG API but we just filter the DTO to
            /// only contain Id and Name so leave it to the client (iOS) to configure their
            /// copy of the model.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The unique identifier of the dealership.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOWholesaleDealership> GetSupplierWithHttpMessages(this IElbelioAPI operations, int id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Raw blocking form: the caller can read the status code before trusting Body, and
                // must dispose the response afterwards.
                return operations.GetSupplierWithHttpMessagesAsync(id, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the current dealership
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOWholesaleDealership GetCurrentDealership(this IElbelioAPI operations)
            {
                // Blocks until the current dealership arrives. No id is sent, so which dealership
                // comes back is decided by the service for this client.
                return operations.GetCurrentDealershipAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the current dealership
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOWholesaleDealership>GetCurrentDealershipAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No custom headers are sent. The response is disposed before Body is returned.
                using (var _result = await operations.GetCurrentDealershipWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Body may be null; callers should check before reading fields.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Gets the current dealership
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOWholesaleDealership> GetCurrentDealershipWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller owns and disposes the returned response. Cancellation is not
                // possible.
                return operations.GetCurrentDealershipWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search Dealerships
            /// </summary>
            /// <remarks>
            /// This Wholesale Dealership version of
            /// <see cref="IDealershipController.Search"/>
            /// uses a DTO that has fewer fields than the full API version does - the
            /// additional portions of the same DTO are not used. This has been verified by
            /// viewing the Android and iOS apps. It wasn't possible to just exclude these
            /// fields because the <see cref="IDealershipController.Search"/> method handles
            /// the search needs of, on the one hand, the web-UI and, on the other, the various
            /// mobile apps. To choose only the fields we want to include in our Dealership
            /// results, we need our own instance of the DTO and <see
            /// cref="DealershipController.Search"/> method.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// How many records per page
            /// </param>
            /// <param name='pageNumber'>
            /// the page number
            /// </param>
            /// <param name='orderBy'>
            /// How to order the results
            /// </param>
            /// <param name='orderByDesc'>
            /// Optionally order descending
            /// </param>
            /// <param name='searchText'>
            /// Text that will be searched for in dealership name for wildcard search
            /// </param>
            /// <param name='regionId'>
            /// Id of the region to limit search to
            /// </param>
            /// <param name='preferredSuppliers'>
            /// Only return 'preferred suppliers'
            /// </param>
            public static Elbelio.Api.Models.DTOWholesaleDealerships GetSuppliers1(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), int? regionId = default(int?), bool? preferredSuppliers = default(bool?))
            {
                // Every search argument is optional and defaults to null, and a null is forwarded
                // as is rather than replaced with a value here. Paging and sort defaults are
                // therefore decided by the service, not by this wrapper.
                return operations.GetSuppliers1Async(pageSize, pageNumber, orderBy, orderByDesc, searchText, regionId, preferredSuppliers).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search Dealerships
            /// </summary>
            /// <remarks>
            /// This Wholesale Dealership version of
            /// <see cref="IDealershipController.Search"/>
            /// uses a DTO that has fewer fields than the full API version does - the
            /// additional portions of the same DTO are not used. This has been verified by
            /// viewing the Android and iOS apps. It wasn't possible to just exclude these
            /// fields because the <see cref="IDealershipController.Search"/> method handles
            /// the search needs of, on the one hand, the web-UI and, on the other, the various
            /// mobile apps. To choose only the fields we want to include in our Dealership
            /// results, we need our own instance of the DTO and <see
            /// cref="DealershipController.Search"/> method.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// How many records per page
            /// </param>
            /// <param name='pageNumber'>
            /// the page number
            /// </param>
            /// <param name='orderBy'>
            /// How to order the results
            /// </param>
            /// <param name='orderByDesc'>
            /// Optionally order descending
            /// </param>
            /// <param name='searchText'>
            /// Text that will be searched for in dealership name for wildcard search
            /// </param>
            /// <param name='regionId'>
            /// Id of the region to limit search to
            /// </param>
            /// <param name='preferredSuppliers'>
            /// Only return 'preferred suppliers'
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOWholesaleDealerships>GetSuppliers1Async(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), int? regionId = default(int?), bool? preferredSuppliers = default(bool?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The arguments are positional, so their order must match the parameter list of
                // GetSuppliers1WithHttpMessagesAsync. pageSize, pageNumber and regionId are all
                // int?, and orderByDesc and preferredSuppliers are both bool?. Swapping any of
                // them would still compile and would silently send the wrong filter.
                using (var _result = await operations.GetSuppliers1WithHttpMessagesAsync(pageSize, pageNumber, orderBy, orderByDesc, searchText, regionId, preferredSuppliers, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Search Dealerships
            /// </summary>
            /// <remarks>
            /// This Wholesale Dealership version of
            /// <see cref="IDealershipController.Search"/>
            /// uses a DTO that has fewer fields than the full API version does - the
            /// additional portions of the same DTO are not used. This has been verified by
            /// viewing the Android and iOS apps. It wasn't possible to just exclude these
            /// fields because the <see cref="IDealershipController.Search"/> method handles
            /// the search needs of, on the one hand, the web-UI and, on the other, the various
            /// mobile apps. To choose only the fields we want to include in our Dealership
            /// results, we need our own instance of the DTO and <see
            /// cref="DealershipController.Search"/> method.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// How many records per page
            /// </param>
            /// <param name='pageNumber'>
            /// the page number
            /// </param>
            /// <param name='orderBy'>
            /// How to order the results
            /// </param>
            /// <param name='orderByDesc'>
            /// Optionally order descending
            /// </param>
            /// <param name='searchText'>
            /// Text that will be searched for in dealership name for wildcard search
            /// </param>
            /// <param name='regionId'>
            /// Id of the region to limit search to
            /// </param>
            /// <param name='preferredSuppliers'>
            /// Only return 'preferred suppliers'
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOWholesaleDealerships> GetSuppliers1WithHttpMessages(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), int? regionId = default(int?), bool? preferredSuppliers = default(bool?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The same positional order applies here as in the async form, followed by
                // customHeaders. A swap between two int? or two bool? arguments would not be
                // caught by the compiler. The returned response is undisposed and belongs to the
                // caller.
                return operations.GetSuppliers1WithHttpMessagesAsync(pageSize, pageNumber, orderBy, orderByDesc, searchText, regionId, preferredSuppliers, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the Suppliers Index as a list of strings.
            /// </summary>
            /// <remarks>
            /// The backend API changed this to return a list of the supplier name.
            /// <br></br>
            /// the DealershipController changed on the 15<sup>th</sup> March 2019 and
            /// returned a list of string for Dealerships Index. This Wholesale Dealership so
            /// the change made was to use the standard controller to query the results and
            /// only return the "Name" of each supplier.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='region'>
            /// regionid to limit search to
            /// </param>
            /// <param name='preferredSuppliers'>
            /// get preferred suppliers
            /// </param>
            public static System.Collections.Generic.IList<string> GetSuppliersIndexAsync(this IElbelioAPI operations, int? region = default(int?), bool? preferredSuppliers = default(bool?))
            {
                // Blocking despite the Async suffix; the awaitable form is
                // GetSuppliersIndexAsyncAsync. Both filters are optional and default to null. A
                // null filter is sent as absent rather than as false or zero.
                return operations.GetSuppliersIndexAsyncAsync(region, preferredSuppliers).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the Suppliers Index as a list of strings.
            /// </summary>
            /// <remarks>
            /// The backend API changed this to return a list of the supplier name.
            /// <br></br>
            /// the DealershipController changed on the 15<sup>th</sup> March 2019 and
            /// returned a list of string for Dealerships Index. This Wholesale Dealership so
            /// the change made was to use the standard controller to query the results and
            /// only return the "Name" of each supplier.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='region'>
            /// regionid to limit search to
            /// </param>
            /// <param name='preferredSuppliers'>
            /// get preferred suppliers
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<string>>GetSuppliersIndexAsyncAsync(this IElbelioAPI operations, int? region = default(int?), bool? preferredSuppliers = default(bool?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // region and preferredSuppliers have different types, so swapping them would not
                // compile. Null values are forwarded as absent filters.
                using (var _result = await operations.GetSuppliersIndexAsyncWithHttpMessagesAsync(region, preferredSuppliers, null, cancellationToken).ConfigureAwait(false))
                {
                    // The index is a list of plain strings, not DTOs. It may be null or empty, and
                    // nothing here removes duplicate names.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Get the Suppliers Index as a list of strings.
            /// </summary>
            /// <remarks>
            /// The backend API changed this to return a list of the supplier name.
            /// <br></br>
            /// the DealershipController changed on the 15<sup>th</sup> March 2019 and
            /// returned a list of string for Dealerships Index. This Wholesale Dealership so
            /// the change made was to use the standard controller to query the results and
            /// only return the "Name" of each supplier.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='region'>
            /// regionid to limit search to
            /// </param>
            /// <param name='preferredSuppliers'>
            /// get preferred suppliers
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<string>> GetSuppliersIndexAsyncWithHttpMessages(this IElbelioAPI operations, int? region = default(int?), bool? preferredSuppliers = default(bool?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Raw blocking form: the caller disposes the response, and the token is fixed at
                // None.
                return operations.GetSuppliersIndexAsyncWithHttpMessagesAsync(region, preferredSuppliers, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='status'>
            /// </param>
            public static Elbelio.Api.Models.DTOAttributeBool SetDealershipPreferredSupplierStatusAsync(this IElbelioAPI operations, int id, bool status)
            {
                // Blocking despite the Async suffix; the awaitable form is
                // SetDealershipPreferredSupplierStatusAsyncAsync. Unlike the read calls in this
                // class, this one changes the dealership's preferred-supplier status. With no
                // cancellation token, the caller cannot abandon it part way.
                return operations.SetDealershipPreferredSupplierStatusAsyncAsync(id, status).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='status'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOAttributeBool>SetDealershipPreferredSupplierStatusAsyncAsync(this IElbelioAPI operations, int id, bool status, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // id and status have different types, so swapping them here would not compile. The
                // response is disposed on leaving the using block, and only the returned
                // DTOAttributeBool survives.
                using (var _result = await operations.SetDealershipPreferredSupplierStatusAsyncWithHttpMessagesAsync(id, status, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body may be null, so callers should check it before reading the returned
                    // attribute.
                    return _result.Body;
                }
            }
        
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='status'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOAttributeBool> SetDealershipPreferredSupplierStatusAsyncWithHttpMessages(this IElbelioAPI operations, int id, bool status, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The raw form of this state-changing call blocks without a cancellation token and
                // returns the undisposed response. Callers that need the status code must dispose
                // the response themselves once they have read it.
                return operations.SetDealershipPreferredSupplierStatusAsyncWithHttpMessagesAsync(id, status, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Simple ping from .NET (for API ping see Home controller or Swagger UI)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string Ping1(this IElbelioAPI operations)
            {
                // Blocks until the ping reply arrives. No arguments or headers are added by this
                // method.
                return operations.Ping1Async().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Simple ping from .NET (for API ping see Home controller or Swagger UI)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string>Ping1Async(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed once the string Body has been taken.
                using (var _result = await operations.Ping1WithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The reply is a string and may be null.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Simple ping from .NET (for API ping see Home controller or Swagger UI)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<string> Ping1WithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Raw form: lets a caller inspect the status code of the ping. The caller must
                // dispose the response.
                return operations.Ping1WithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Simple ping from .NET to authenticate an embedded APISecretKey in the MC-API
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string AuthenticatedPing1(this IElbelioAPI operations)
            {
                // Blocks until the reply arrives. This method passes no credentials or headers of
                // its own.
                return operations.AuthenticatedPing1Async().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Simple ping from .NET to authenticate an embedded APISecretKey in the MC-API
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string>AuthenticatedPing1Async(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No custom headers are sent. The response is disposed after the string Body is
                // taken.
                using (var _result = await operations.AuthenticatedPing1WithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The reply may be null; callers should check it rather than assume success
                    // from a non-null value.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Simple ping from .NET to authenticate an embedded APISecretKey in the MC-API
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<string> AuthenticatedPing1WithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The raw form exposes the status code, which is needed to tell a failed check
                // from a successful one when Body alone is not enough. The caller disposes the
                // response.
                return operations.AuthenticatedPing1WithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a vehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The unique identifier of the vehicle to retrieve.
            /// </param>
            public static Elbelio.Api.Models.DTOWholesaleVehicle GetVehicle(this IElbelioAPI operations, int id)
            {
                // id is forwarded unchecked. The call blocks and rethrows failures unwrapped.
                return operations.GetVehicleAsync(id).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a vehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The unique identifier of the vehicle to retrieve.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOWholesaleVehicle>GetVehicleAsync(this IElbelioAPI operations, int id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed once the vehicle DTO has been taken from Body.
                using (var _result = await operations.GetVehicleWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body may be null, so callers should check it before reading vehicle fields.
                    return _result.Body;
                }
            }
        
            /// <summary>
            /// Get a vehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The unique identifier of the vehicle to retrieve.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOWholesaleVehicle> GetVehicleWithHttpMessages(this IElbelioAPI operations, int id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Raw blocking form: the caller owns and disposes the returned response, and
                // cancellation is not possible.
                return operations.GetVehicleWithHttpMessagesAsync(id, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    }
}
