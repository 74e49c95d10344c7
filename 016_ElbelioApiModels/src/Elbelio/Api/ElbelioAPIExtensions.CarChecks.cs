using Microsoft.Rest;
using Elbelio.Api.Models;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Elbelio.Api
{
    public static partial class ElbelioAPIExtensions
    {
            
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<IList<DTOCarCheckPriceLegacy>> GetCarCheckPricingWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Blocks the calling thread until the request completes, and cannot be cancelled
                // because CancellationToken.None is passed. The full HttpOperationResponse is
                // returned undisposed, so the caller owns it and must dispose it.
                // ConfigureAwait(false) applies to the awaitable here, not to any await inside the
                // async method being blocked on.
                return operations.GetCarCheckPricingWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateOrVin'>
            /// </param>
            public static DTOCarCheckExistingResult FindExistingCheck(this IElbelioAPI operations, string plateOrVin = default(string))
            {
                // Blocks on the async wrapper. Only the deserialized body comes back; status code
                // and headers are dropped with the disposed response. A null plateOrVin is passed
                // through as is.
                return operations.FindExistingCheckAsync(plateOrVin).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateOrVin'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCarCheckExistingResult> FindExistingCheckAsync(this IElbelioAPI operations, string plateOrVin = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed when the using block ends. Body is a deserialized
                // object already held in memory, so returning it after disposal still works.
                // Default headers are sent because the custom header dictionary is null.
                using (var _result = await operations.FindExistingCheckWithHttpMessagesAsync(plateOrVin, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns whatever the service deserialized, which may be null if the response
                    // had no content.
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateOrVin'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOCarCheckExistingResult> FindExistingCheckWithHttpMessages(this IElbelioAPI operations, string plateOrVin = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Same blocking pattern as the other WithHttpMessages wrappers: no cancellation,
                // and the caller must dispose the returned response.
                return operations.FindExistingCheckWithHttpMessagesAsync(plateOrVin, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            public static DTOOpportunityActivityPriceMyTrade GetExistingCheck(this IElbelioAPI operations, string reference = default(string))
            {
                // Blocks on the async wrapper and returns only the body. The return type differs
                // from FindExistingCheck even though both look up an existing check.
                return operations.GetExistingCheckAsync(reference).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOOpportunityActivityPriceMyTrade> GetExistingCheckAsync(this IElbelioAPI operations, string reference = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The using block disposes the HTTP response after the body has been read. Null
                // custom headers means only the client's default headers are sent.
                using (var _result = await operations.GetExistingCheckWithHttpMessagesAsync(reference, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOOpportunityActivityPriceMyTrade> GetExistingCheckWithHttpMessages(this IElbelioAPI operations, string reference = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // No cancellation is possible through this blocking call, and the returned
                // response stays open until the caller disposes it.
                return operations.GetExistingCheckWithHttpMessagesAsync(reference, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='serviceType'>
        /// </param>
        /// <param name='plateOrVin'>
        /// </param>
        public static DTOCarCheckExistingResult CreateNewCheck(this IElbelioAPI operations, string serviceType = default(string), string plateOrVin = default(string))
        {
            // Blocks on CreateNewCheckAsync. Both arguments default to null, and this layer sends
            // them on without checking them.
            return operations.CreateNewCheckAsync(serviceType, plateOrVin).GetAwaiter().GetResult();
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='serviceType'>
        /// </param>
        /// <param name='plateOrVin'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<DTOCarCheckExistingResult> CreateNewCheckAsync(this IElbelioAPI operations, string serviceType = default(string), string plateOrVin = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Argument order is serviceType, then plateOrVin. Because both are strings, swapping
            // them would still compile but would send the wrong values.
            using (var _result = await operations.CreateNewCheckWithHttpMessagesAsync(serviceType, plateOrVin, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='serviceType'>
        /// </param>
        /// <param name='plateOrVin'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOCarCheckExistingResult> CreateNewCheckWithHttpMessages(this IElbelioAPI operations, string serviceType = default(string), string plateOrVin = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
        {
            // Blocking call with no cancellation; the caller owns the returned response and must
            // dispose it.
            return operations.CreateNewCheckWithHttpMessagesAsync(serviceType, plateOrVin, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }
    }
}
