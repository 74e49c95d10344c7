namespace Elbelio.Api
{
    using Microsoft.Rest;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System;
    using Models;

    /// <summary>
    /// Extension methods for ElbelioAPI
    /// </summary>
    public static partial class ElbelioAPIExtensions
    {
            /// <summary>
            /// GetVehicleCheck
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check Transaction
            /// </remarks>
            /// <param name='reference'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicleCheckTransaction> GetVehicleCheckWithHttpMessages(this IElbelioAPI operations, string reference, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocks the calling thread until the request finishes. GetResult rethrows the
                // original exception rather than an AggregateException. The returned response is
                // not disposed here, so the caller owns it and must dispose it once done with Body
                // and the headers.
                return operations.GetVehicleCheckWithHttpMessagesAsync(reference, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleCheckStatusByPlateVin
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check Status By Plate Or Vin
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicleCheckVehicle GetVehicleCheckStatusByPlateVin(this IElbelioAPI operations, string plateVin)
            {
                // Blocks on the Body-only async call. The inner await uses ConfigureAwait(false),
                // so its continuation does not need the caller's synchronization context, and
                // waiting here does not deadlock on that context.
                return operations.GetVehicleCheckStatusByPlateVinAsync(plateVin).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleCheckStatusByPlateVin
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check Status By Plate Or Vin
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicleCheckVehicle> GetVehicleCheckStatusByPlateVinAsync(this IElbelioAPI operations, string plateVin, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Passes null for customHeaders, so only the client's own headers are sent. The
                // using block disposes the HTTP request and response once Body has been read.
                using (var _result = await operations.GetVehicleCheckStatusByPlateVinWithHttpMessagesAsync(plateVin, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is already deserialized when the call returns, so the object stays
                    // usable after the response is disposed when the using block exits.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehicleCheckStatusByPlateVin
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check Status By Plate Or Vin
            /// </remarks>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicleCheckVehicle> GetVehicleCheckStatusByPlateVinWithHttpMessages(this IElbelioAPI operations, string plateVin, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // CancellationToken.None means this blocking call cannot be cancelled. Only the
                // client's own timeout can cut it short. The caller owns the returned response and
                // must dispose it.
                return operations.GetVehicleCheckStatusByPlateVinWithHttpMessagesAsync(plateVin, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleChecksByPlateVin
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check By Plate Or Vin
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='populateVehicleData'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicleCheckVehicle GetVehicleChecksByPlateVin(this IElbelioAPI operations, string plateVin, bool? populateVehicleData = false)
            {
                // The default for populateVehicleData is false in all three overloads. Keep them
                // in step, or the sync and async forms will send different requests for the same
                // call.
                return operations.GetVehicleChecksByPlateVinAsync(plateVin, populateVehicleData).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleChecksByPlateVin
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check By Plate Or Vin
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='populateVehicleData'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicleCheckVehicle> GetVehicleChecksByPlateVinAsync(this IElbelioAPI operations, string plateVin, bool? populateVehicleData = false, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // populateVehicleData is nullable and is passed through unchanged, so an explicit
                // null reaches the operation as null rather than as false.
                using (var _result = await operations.GetVehicleChecksByPlateVinWithHttpMessagesAsync(plateVin, populateVehicleData, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response is disposed when the using block exits. Only the deserialized
                    // body outlives it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehicleChecksByPlateVin
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check By Plate Or Vin
            /// </remarks>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='populateVehicleData'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicleCheckVehicle> GetVehicleChecksByPlateVinWithHttpMessages(this IElbelioAPI operations, string plateVin, bool? populateVehicleData = false, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller must dispose the returned
                // response.
                return operations.GetVehicleChecksByPlateVinWithHttpMessagesAsync(plateVin, populateVehicleData, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// CreateVehicleCheck
            /// </summary>
            /// <remarks>
            /// Create Vehicle Check.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateOrVin'>
            /// </param>
            /// <param name='serviceType'>
            /// </param>
            /// <param name='dealershipShortCode'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicleCheckTransaction CreateVehicleCheck(this IElbelioAPI operations, string plateOrVin = default(string), string serviceType = default(string), string dealershipShortCode = default(string))
            {
                // Every argument defaults to null, so calling with none still compiles and sends a
                // create request with no plate, service type or dealership. Any check for required
                // values happens below this layer.
                return operations.CreateVehicleCheckAsync(plateOrVin, serviceType, dealershipShortCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// CreateVehicleCheck
            /// </summary>
            /// <remarks>
            /// Create Vehicle Check.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateOrVin'>
            /// </param>
            /// <param name='serviceType'>
            /// </param>
            /// <param name='dealershipShortCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicleCheckTransaction> CreateVehicleCheckAsync(this IElbelioAPI operations, string plateOrVin = default(string), string serviceType = default(string), string dealershipShortCode = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The three values are forwarded in the same order as declared. Reordering the
                // parameters here would silently swap the strings, because all three are of type
                // string.
                using (var _result = await operations.CreateVehicleCheckWithHttpMessagesAsync(plateOrVin, serviceType, dealershipShortCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the created transaction is returned. The status code and headers are
                    // lost once the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// CreateVehicleCheck
            /// </summary>
            /// <remarks>
            /// Create Vehicle Check.
            /// </remarks>
            /// <param name='plateOrVin'>
            /// </param>
            /// <param name='serviceType'>
            /// </param>
            /// <param name='dealershipShortCode'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicleCheckTransaction> CreateVehicleCheckWithHttpMessages(this IElbelioAPI operations, string plateOrVin = default(string), string serviceType = default(string), string dealershipShortCode = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller owns the returned response.
                return operations.CreateVehicleCheckWithHttpMessagesAsync(plateOrVin, serviceType, dealershipShortCode, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleCheckPdf
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            public static void GetVehicleCheckPdfAsync(this IElbelioAPI operations, string reference)
            {
                // The operation returns no body, so this wrapper returns nothing. Awaiting it
                // still surfaces any failure as an exception.
                operations.GetVehicleCheckPdfAsyncAsync(reference).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleCheckPdf
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task GetVehicleCheckPdfAsyncAsync(this IElbelioAPI operations, string reference, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.GetVehicleCheckPdfAsyncWithHttpMessagesAsync(reference, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// GetVehicleCheckPdf
            /// </summary>
            /// <param name='reference'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse GetVehicleCheckPdfAsyncWithHttpMessages(this IElbelioAPI operations, string reference, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Returns the non-generic response, which has no Body. Any content has to be read
                // from the raw response before the caller disposes it.
                return operations.GetVehicleCheckPdfAsyncWithHttpMessagesAsync(reference, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleCheckPdfUrl
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check Pdf Url
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            public static Elbelio.Api.Models.DTOAttributeString GetVehicleCheckPdfUrl(this IElbelioAPI operations, string reference)
            {
                // Blocks until the URL lookup completes. Failures are rethrown unwrapped.
                return operations.GetVehicleCheckPdfUrlAsync(reference).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleCheckPdfUrl
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check Pdf Url
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOAttributeString> GetVehicleCheckPdfUrlAsync(this IElbelioAPI operations, string reference, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Same reference, but this call returns a string attribute instead of the file
                // bytes. The response is disposed once Body is taken.
                using (var _result = await operations.GetVehicleCheckPdfUrlWithHttpMessagesAsync(reference, null, cancellationToken).ConfigureAwait(false))
                {
                    // The DTO is returned after disposal. It holds no link to the disposed HTTP
                    // message.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehicleCheckPdfUrl
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check Pdf Url
            /// </remarks>
            /// <param name='reference'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOAttributeString> GetVehicleCheckPdfUrlWithHttpMessages(this IElbelioAPI operations, string reference, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller disposes the returned response.
                return operations.GetVehicleCheckPdfUrlWithHttpMessagesAsync(reference, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleCheckSummary
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check summary
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicleCheckSummary GetVehicleCheckSummary(this IElbelioAPI operations, string reference)
            {
                // Blocks until the summary is fetched. Exceptions are rethrown unwrapped.
                return operations.GetVehicleCheckSummaryAsync(reference).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleCheckSummary
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check summary
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicleCheckSummary> GetVehicleCheckSummaryAsync(this IElbelioAPI operations, string reference, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Null custom headers. The response is disposed after Body is read.
                using (var _result = await operations.GetVehicleCheckSummaryWithHttpMessagesAsync(reference, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned after disposal of the response. Only the deserialized body remains
                    // valid.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehicleCheckSummary
            /// </summary>
            /// <remarks>
            /// Get Vehicle Check summary
            /// </remarks>
            /// <param name='reference'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicleCheckSummary> GetVehicleCheckSummaryWithHttpMessages(this IElbelioAPI operations, string reference, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller owns the response.
                return operations.GetVehicleCheckSummaryWithHttpMessagesAsync(reference, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetDealershipsAsync
            /// </summary>
            /// <remarks>
            /// Get Dealerships For Current User
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOVehicleCheckDealershipResult> GetDealershipsAsync(this IElbelioAPI operations)
            {
                // This method is synchronous despite its Async suffix. The suffix comes from the
                // operation name, and this method blocks until the list arrives.
                return operations.GetDealershipsAsyncAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetDealershipsAsync
            /// </summary>
            /// <remarks>
            /// Get Dealerships For Current User
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOVehicleCheckDealershipResult>> GetDealershipsAsyncAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Takes no arguments besides headers and token. Which dealerships come back
                // depends on the credentials the client was built with.
                using (var _result = await operations.GetDealershipsAsyncWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list is returned as deserialized. It may be null or empty, and this
                    // wrapper does not replace either with a default.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetDealershipsAsync
            /// </summary>
            /// <remarks>
            /// Get Dealerships For Current User
            /// </remarks>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOVehicleCheckDealershipResult>> GetDealershipsAsyncWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller must dispose the response.
                return operations.GetDealershipsAsyncWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// PerformMr13cReversalAsync
            /// </summary>
            /// <remarks>
            /// Perform MR13c Reversal for a Vehicle Check Record
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='mr13cReportReference'>
            /// Reference of the original MR13c report to be reversed
            /// </param>
            /// <param name='reversalType'>
            /// Reversal type
            /// </param>
            /// <param name='reversalDescription'>
            /// Reversal Description
            /// </param>
            public static Elbelio.Api.Models.DTOVehicleCheckTransaction PerformMr13cReversalAsync(this IElbelioAPI operations, string mr13cReportReference = default(string), string reversalType = default(string), string reversalDescription = default(string))
            {
                // This method is synchronous despite its Async name. All three strings default to
                // null and are forwarded as given.
                return operations.PerformMr13cReversalAsyncAsync(mr13cReportReference, reversalType, reversalDescription).GetAwaiter().GetResult();
            }

            /// <summary>
            /// PerformMr13cReversalAsync
            /// </summary>
            /// <remarks>
            /// Perform MR13c Reversal for a Vehicle Check Record
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='mr13cReportReference'>
            /// Reference of the original MR13c report to be reversed
            /// </param>
            /// <param name='reversalType'>
            /// Reversal type
            /// </param>
            /// <param name='reversalDescription'>
            /// Reversal Description
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicleCheckTransaction> PerformMr13cReversalAsyncAsync(this IElbelioAPI operations, string mr13cReportReference = default(string), string reversalType = default(string), string reversalDescription = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // All three parameters are strings, so positional order is the only thing keeping
                // the report reference, type and description apart. Keep it matching the
                // operation's signature.
                using (var _result = await operations.PerformMr13cReversalAsyncWithHttpMessagesAsync(mr13cReportReference, reversalType, reversalDescription, null, cancellationToken).ConfigureAwait(false))
                {
                    // The reversal result is returned as a transaction DTO. The response is
                    // disposed on exit.
                    return _result.Body;
                }
            }

            /// <summary>
            /// PerformMr13cReversalAsync
            /// </summary>
            /// <remarks>
            /// Perform MR13c Reversal for a Vehicle Check Record
            /// </remarks>
            /// <param name='mr13cReportReference'>
            /// Reference of the original MR13c report to be reversed
            /// </param>
            /// <param name='reversalType'>
            /// Reversal type
            /// </param>
            /// <param name='reversalDescription'>
            /// Reversal Description
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicleCheckTransaction> PerformMr13cReversalAsyncWithHttpMessages(this IElbelioAPI operations, string mr13cReportReference = default(string), string reversalType = default(string), string reversalDescription = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller owns the response.
                return operations.PerformMr13cReversalAsyncWithHttpMessagesAsync(mr13cReportReference, reversalType, reversalDescription, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetMr13cReversalTypesAsync
            /// </summary>
            /// <remarks>
            /// Get MR13c Reversal Types
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOCommonLookupInternal> GetMr13cReversalTypesAsync(this IElbelioAPI operations)
            {
                // This method is synchronous despite its Async name. It blocks until the lookup
                // list is returned.
                return operations.GetMr13cReversalTypesAsyncAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetMr13cReversalTypesAsync
            /// </summary>
            /// <remarks>
            /// Get MR13c Reversal Types
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOCommonLookupInternal>> GetMr13cReversalTypesAsyncAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Null headers. The list of reversal types is read from Body before the response
                // is disposed.
                using (var _result = await operations.GetMr13cReversalTypesAsyncWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list is returned as deserialized, with no null-to-empty substitution.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetMr13cReversalTypesAsync
            /// </summary>
            /// <remarks>
            /// Get MR13c Reversal Types
            /// </remarks>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOCommonLookupInternal>> GetMr13cReversalTypesAsyncWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller must dispose the response.
                return operations.GetMr13cReversalTypesAsyncWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// GetVehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicles GetVehicles(this IElbelioAPI operations, int? pageNumber = 1, int? pageSize = 10)
            {
                // The defaults are page 1 and size 10 in all three overloads, and they must be
                // kept identical. The order here is pageNumber first, then pageSize, which is the
                // reverse of SearchVehicles.
                return operations.GetVehiclesAsync(pageNumber, pageSize).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicles> GetVehiclesAsync(this IElbelioAPI operations, int? pageNumber = 1, int? pageSize = 10, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Nullable paging values are passed through. An explicit null is sent as null
                // rather than being replaced by 1 or 10.
                using (var _result = await operations.GetVehiclesWithHttpMessagesAsync(pageNumber, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    // The page DTO is returned after the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehicles
            /// </summary>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicles> GetVehiclesWithHttpMessages(this IElbelioAPI operations, int? pageNumber = 1, int? pageSize = 10, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller owns the response.
                return operations.GetVehiclesWithHttpMessagesAsync(pageNumber, pageSize, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// SearchVehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='searchText'>
            /// </param>
            /// <param name='vehicleSoldStateIn'>
            /// </param>
            /// <param name='dealership'>
            /// </param>
            /// <param name='orderByIn'>
            /// </param>
            /// <param name='orderByDesc'>
            /// </param>
            /// <param name='dateFrom'>
            /// </param>
            /// <param name='dateTo'>
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicles SearchVehicles(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), string searchText = default(string), string vehicleSoldStateIn = default(string), System.Guid? dealership = default(System.Guid?), string orderByIn = default(string), bool? orderByDesc = default(bool?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), string vehicleClass = default(string))
            {
                // Note the order: pageSize comes before pageNumber here, unlike GetVehicles.
                // Positional callers that switch between the two methods will swap the values.
                // Every filter defaults to null and is forwarded unchanged.
                return operations.SearchVehiclesAsync(pageSize, pageNumber, searchText, vehicleSoldStateIn, dealership, orderByIn, orderByDesc, dateFrom, dateTo, vehicleClass).GetAwaiter().GetResult();
            }

            /// <summary>
            /// SearchVehicles
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='searchText'>
            /// </param>
            /// <param name='vehicleSoldStateIn'>
            /// </param>
            /// <param name='dealership'>
            /// </param>
            /// <param name='orderByIn'>
            /// </param>
            /// <param name='orderByDesc'>
            /// </param>
            /// <param name='dateFrom'>
            /// </param>
            /// <param name='dateTo'>
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicles> SearchVehiclesAsync(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), string searchText = default(string), string vehicleSoldStateIn = default(string), System.Guid? dealership = default(System.Guid?), string orderByIn = default(string), bool? orderByDesc = default(bool?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), string vehicleClass = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Ten filter arguments are forwarded in declaration order, then null headers.
                // pageSize and pageNumber are both int?, and searchText, vehicleSoldStateIn,
                // orderByIn and vehicleClass are all strings, so a reordering would still compile.
                using (var _result = await operations.SearchVehiclesWithHttpMessagesAsync(pageSize, pageNumber, searchText, vehicleSoldStateIn, dealership, orderByIn, orderByDesc, dateFrom, dateTo, vehicleClass, null, cancellationToken).ConfigureAwait(false))
                {
                    // The search page is returned after the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// SearchVehicles
            /// </summary>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='searchText'>
            /// </param>
            /// <param name='vehicleSoldStateIn'>
            /// </param>
            /// <param name='dealership'>
            /// </param>
            /// <param name='orderByIn'>
            /// </param>
            /// <param name='orderByDesc'>
            /// </param>
            /// <param name='dateFrom'>
            /// </param>
            /// <param name='dateTo'>
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicles> SearchVehiclesWithHttpMessages(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), string searchText = default(string), string vehicleSoldStateIn = default(string), System.Guid? dealership = default(System.Guid?), string orderByIn = default(string), bool? orderByDesc = default(bool?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), string vehicleClass = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller must dispose the response.
                return operations.SearchVehiclesWithHttpMessagesAsync(pageSize, pageNumber, searchText, vehicleSoldStateIn, dealership, orderByIn, orderByDesc, dateFrom, dateTo, vehicleClass, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// GetVehiclesIndex
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealership'>
            /// </param>
            /// <param name='vehicleSoldState'>
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            public static System.Collections.Generic.IList<string> GetVehiclesIndex(this IElbelioAPI operations, System.Guid? dealership = default(System.Guid?), string vehicleSoldState = default(string), string vehicleClass = default(string))
            {
                // Blocks until the list of strings is returned. All filters default to null.
                return operations.GetVehiclesIndexAsync(dealership, vehicleSoldState, vehicleClass).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehiclesIndex
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealership'>
            /// </param>
            /// <param name='vehicleSoldState'>
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<string>> GetVehiclesIndexAsync(this IElbelioAPI operations, System.Guid? dealership = default(System.Guid?), string vehicleSoldState = default(string), string vehicleClass = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The dealership, sold state and class are forwarded in order. The two strings can
                // be swapped without a compile error.
                using (var _result = await operations.GetVehiclesIndexWithHttpMessagesAsync(dealership, vehicleSoldState, vehicleClass, null, cancellationToken).ConfigureAwait(false))
                {
                    // The string list is returned as deserialized. It may be null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehiclesIndex
            /// </summary>
            /// <param name='dealership'>
            /// </param>
            /// <param name='vehicleSoldState'>
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<string>> GetVehiclesIndexWithHttpMessages(this IElbelioAPI operations, System.Guid? dealership = default(System.Guid?), string vehicleSoldState = default(string), string vehicleClass = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller owns the response.
                return operations.GetVehiclesIndexWithHttpMessagesAsync(dealership, vehicleSoldState, vehicleClass, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// CreateVehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            /// <param name='purchaseType'>
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='regNo'>
            /// </param>
            /// <param name='chassis'>
            /// </param>
            /// <param name='vin'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicle CreateVehicle(this IElbelioAPI operations, string vehicleClass = default(string), string purchaseType = default(string), System.Guid? dealershipId = default(System.Guid?), string regNo = default(string), string chassis = default(string), string vin = default(string))
            {
                // Six optional values, five of them strings, are forwarded positionally. Named
                // arguments avoid mixing up regNo, chassis and vin.
                return operations.CreateVehicleAsync(vehicleClass, purchaseType, dealershipId, regNo, chassis, vin).GetAwaiter().GetResult();
            }

            /// <summary>
            /// CreateVehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            /// <param name='purchaseType'>
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='regNo'>
            /// </param>
            /// <param name='chassis'>
            /// </param>
            /// <param name='vin'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicle> CreateVehicleAsync(this IElbelioAPI operations, string vehicleClass = default(string), string purchaseType = default(string), System.Guid? dealershipId = default(System.Guid?), string regNo = default(string), string chassis = default(string), string vin = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Null headers. The created vehicle is read from Body before disposal.
                using (var _result = await operations.CreateVehicleWithHttpMessagesAsync(vehicleClass, purchaseType, dealershipId, regNo, chassis, vin, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned DTO is independent of the disposed response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// CreateVehicle
            /// </summary>
            /// <param name='vehicleClass'>
            /// </param>
            /// <param name='purchaseType'>
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='regNo'>
            /// </param>
            /// <param name='chassis'>
            /// </param>
            /// <param name='vin'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicle> CreateVehicleWithHttpMessages(this IElbelioAPI operations, string vehicleClass = default(string), string purchaseType = default(string), System.Guid? dealershipId = default(System.Guid?), string regNo = default(string), string chassis = default(string), string vin = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller must dispose the response.
                return operations.CreateVehicleWithHttpMessagesAsync(vehicleClass, purchaseType, dealershipId, regNo, chassis, vin, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// InsertVehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicle InsertVehicle(this IElbelioAPI operations, Elbelio.Api.Models.DTOVehicle body = default(Elbelio.Api.Models.DTOVehicle))
            {
                // body defaults to null and is forwarded as is. No local check stops an empty
                // insert.
                return operations.InsertVehicleAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// InsertVehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicle> InsertVehicleAsync(this IElbelioAPI operations, Elbelio.Api.Models.DTOVehicle body = default(Elbelio.Api.Models.DTOVehicle), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The DTO passed in is sent as the request body. The result is a separate
                // deserialized object, not the instance passed in.
                using (var _result = await operations.InsertVehicleWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The inserted vehicle is returned after the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// InsertVehicle
            /// </summary>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicle> InsertVehicleWithHttpMessages(this IElbelioAPI operations, Elbelio.Api.Models.DTOVehicle body = default(Elbelio.Api.Models.DTOVehicle), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller owns the response.
                return operations.InsertVehicleWithHttpMessagesAsync(body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleById
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='sideloadOption'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicle GetVehicleById(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.IList<string> sideloadOption = default(System.Collections.Generic.IList<string>))
            {
                // id is a non-nullable Guid, so it is always sent. Guid.Empty is passed through
                // like any other value. sideloadOption defaults to null.
                return operations.GetVehicleByIdAsync(id, sideloadOption).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleById
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='sideloadOption'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicle> GetVehicleByIdAsync(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.IList<string> sideloadOption = default(System.Collections.Generic.IList<string>), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The sideload list is forwarded by reference. Changing it while the call runs may
                // affect what is sent.
                using (var _result = await operations.GetVehicleByIdWithHttpMessagesAsync(id, sideloadOption, null, cancellationToken).ConfigureAwait(false))
                {
                    // The vehicle is returned after disposal of the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehicleById
            /// </summary>
            /// <param name='id'>
            /// </param>
            /// <param name='sideloadOption'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicle> GetVehicleByIdWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.IList<string> sideloadOption = default(System.Collections.Generic.IList<string>), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller must dispose the response.
                return operations.GetVehicleByIdWithHttpMessagesAsync(id, sideloadOption, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// UpdateVehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='body'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicle UpdateVehicle(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOVehicle body = default(Elbelio.Api.Models.DTOVehicle))
            {
                // id selects the vehicle and body carries the new values. body may be null, since
                // it is forwarded unchecked.
                return operations.UpdateVehicleAsync(id, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// UpdateVehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicle> UpdateVehicleAsync(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOVehicle body = default(Elbelio.Api.Models.DTOVehicle), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Null headers. The updated vehicle is read from Body before disposal.
                using (var _result = await operations.UpdateVehicleWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned DTO is the deserialized body, a different object from the one
                    // passed in.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UpdateVehicle
            /// </summary>
            /// <param name='id'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicle> UpdateVehicleWithHttpMessages(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOVehicle body = default(Elbelio.Api.Models.DTOVehicle), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller owns the response.
                return operations.UpdateVehicleWithHttpMessagesAsync(id, body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleSummaryById
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicleSummary GetVehicleSummaryById(this IElbelioAPI operations, System.Guid id)
            {
                // Blocks until the summary for this id arrives. Exceptions are rethrown unwrapped.
                return operations.GetVehicleSummaryByIdAsync(id).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleSummaryById
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicleSummary> GetVehicleSummaryByIdAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Null headers. The response is disposed once Body is read.
                using (var _result = await operations.GetVehicleSummaryByIdWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    // The summary DTO remains valid after disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehicleSummaryById
            /// </summary>
            /// <param name='id'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicleSummary> GetVehicleSummaryByIdWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller must dispose the response.
                return operations.GetVehicleSummaryByIdWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleAdminById
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicleAdmin GetVehicleAdminById(this IElbelioAPI operations, System.Guid id)
            {
                // Blocks until the admin view for this id arrives.
                return operations.GetVehicleAdminByIdAsync(id).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleAdminById
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicleAdmin> GetVehicleAdminByIdAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Null headers. The response is disposed after Body is taken.
                using (var _result = await operations.GetVehicleAdminByIdWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    // The admin DTO is returned independent of the disposed response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehicleAdminById
            /// </summary>
            /// <param name='id'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicleAdmin> GetVehicleAdminByIdWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller owns the response.
                return operations.GetVehicleAdminByIdWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleByStockNo
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stockNo'>
            /// </param>
            /// <param name='sideload'>
            /// </param>
            /// <param name='sideloadOption'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicle GetVehicleByStockNo(this IElbelioAPI operations, int stockNo, bool? sideload = default(bool?), System.Collections.Generic.IList<string> sideloadOption = default(System.Collections.Generic.IList<string>))
            {
                // stockNo is a plain int, so it is always sent, including 0 or negative values.
                // sideload and sideloadOption default to null and are forwarded unchanged.
                return operations.GetVehicleByStockNoAsync(stockNo, sideload, sideloadOption).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleByStockNo
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stockNo'>
            /// </param>
            /// <param name='sideload'>
            /// </param>
            /// <param name='sideloadOption'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicle> GetVehicleByStockNoAsync(this IElbelioAPI operations, int stockNo, bool? sideload = default(bool?), System.Collections.Generic.IList<string> sideloadOption = default(System.Collections.Generic.IList<string>), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The arguments are forwarded in order, followed by null headers. The response is
                // disposed after Body is read.
                using (var _result = await operations.GetVehicleByStockNoWithHttpMessagesAsync(stockNo, sideload, sideloadOption, null, cancellationToken).ConfigureAwait(false))
                {
                    // The vehicle DTO is returned after disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehicleByStockNo
            /// </summary>
            /// <param name='stockNo'>
            /// </param>
            /// <param name='sideload'>
            /// </param>
            /// <param name='sideloadOption'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicle> GetVehicleByStockNoWithHttpMessages(this IElbelioAPI operations, int stockNo, bool? sideload = default(bool?), System.Collections.Generic.IList<string> sideloadOption = default(System.Collections.Generic.IList<string>), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller must dispose the response.
                return operations.GetVehicleByStockNoWithHttpMessagesAsync(stockNo, sideload, sideloadOption, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleSummaryByStockNo
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stockNo'>
            /// </param>
            public static Elbelio.Api.Models.DTOVehicleSummary GetVehicleSummaryByStockNo(this IElbelioAPI operations, int stockNo)
            {
                // Blocks until the summary for this stock number arrives.
                return operations.GetVehicleSummaryByStockNoAsync(stockNo).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetVehicleSummaryByStockNo
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='stockNo'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOVehicleSummary> GetVehicleSummaryByStockNoAsync(this IElbelioAPI operations, int stockNo, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Null headers. The response is disposed once Body is read.
                using (var _result = await operations.GetVehicleSummaryByStockNoWithHttpMessagesAsync(stockNo, null, cancellationToken).ConfigureAwait(false))
                {
                    // The summary DTO remains valid after the response is gone.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetVehicleSummaryByStockNo
            /// </summary>
            /// <param name='stockNo'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOVehicleSummary> GetVehicleSummaryByStockNoWithHttpMessages(this IElbelioAPI operations, int stockNo, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking call with no cancellation. The caller owns the response.
                return operations.GetVehicleSummaryByStockNoWithHttpMessagesAsync(stockNo, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetOpportunityActivitiesForVehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOOpportunityActivityResult> GetOpportunityActivitiesForVehicle(this IElbelioAPI operations, System.Guid id)
            {
                // Blocks until the activity list for the vehicle id is returned. Exceptions are
                // rethrown unwrapped.
                return operations.GetOpportunityActivitiesForVehicleAsync(id).GetAwaiter().GetResult();
            }
    }
}
