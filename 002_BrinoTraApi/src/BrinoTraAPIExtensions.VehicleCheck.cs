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
            /// Purchases a MR13c for the specified vehicle, if they have the right
            /// subscription and available credits
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateOrVin'>
            /// </param>
            /// <param name='provider'>
            /// </param>
            /// <param name='serviceType'>
            /// </param>
            /// <param name='dealershipShortCode'>
            /// </param>
            public static DTOCommandResultDTOVehicleCheckTransaction CreateVehicleCheck(this IBrinoTraAPI operations, string plateOrVin = default(string), int? provider = default(int?), int? serviceType = default(int?), string dealershipShortCode = "")
            {
                // Calling this creates a purchase and may spend credits. dealershipShortCode
                // defaults to an empty string, not null.
                return operations.CreateVehicleCheckAsync(plateOrVin, provider, serviceType, dealershipShortCode).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Purchases a MR13c for the specified vehicle, if they have the right
            /// subscription and available credits
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateOrVin'>
            /// </param>
            /// <param name='provider'>
            /// </param>
            /// <param name='serviceType'>
            /// </param>
            /// <param name='dealershipShortCode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleCheckTransaction> CreateVehicleCheckAsync(this IBrinoTraAPI operations, string plateOrVin = default(string), int? provider = default(int?), int? serviceType = default(int?), string dealershipShortCode = "", CancellationToken cancellationToken = default(CancellationToken))
            {
                // Provider and serviceType are both int?, so swapping them compiles but requests a
                // different check. Keep this order.
                using (var _result = await operations.CreateVehicleCheckWithHttpMessagesAsync(plateOrVin, provider, serviceType, dealershipShortCode, null, cancellationToken).ConfigureAwait(false))
                {
                    // The new transaction comes back inside the wrapper. The response is disposed
                    // once it has been read.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Purchases a MR13c for the specified vehicle, if they have the right
            /// subscription and available credits
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateOrVin'>
            /// </param>
            /// <param name='provider'>
            /// </param>
            /// <param name='serviceType'>
            /// </param>
            /// <param name='dealershipShortCode'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleCheckTransaction> CreateVehicleCheckWithHttpMessages(this IBrinoTraAPI operations, string plateOrVin = default(string), int? provider = default(int?), int? serviceType = default(int?), string dealershipShortCode = "", Dictionary<string, List<string>> customHeaders = null)
            {
                // Keep in mind that a retry after a timeout may create a second purchase.
                // Blocking; the caller disposes the response.
                return operations.CreateVehicleCheckWithHttpMessagesAsync(plateOrVin, provider, serviceType, dealershipShortCode, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets The transaction
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            public static DTOCommandResultDTOVehicleCheckTransaction GetVehicleCheck(this IBrinoTraAPI operations, string reference)
            {
                // The reference has no default and must be given; it names an existing
                // transaction.
                return operations.GetVehicleCheckAsync(reference).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets The transaction
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleCheckTransaction> GetVehicleCheckAsync(this IBrinoTraAPI operations, string reference, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The reference is forwarded as given. The response is disposed after the body has
                // been read.
                using (var _result = await operations.GetVehicleCheckWithHttpMessagesAsync(reference, null, cancellationToken).ConfigureAwait(false))
                {
                    // The transaction comes back inside the command-result wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets The transaction
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleCheckTransaction> GetVehicleCheckWithHttpMessages(this IBrinoTraAPI operations, string reference, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetVehicleCheckWithHttpMessagesAsync(reference, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the pdf from the last check
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            public static DTOCommandResultDTOFileResult GetVehicleCheckPdf(this IBrinoTraAPI operations, string reference)
            {
                // The PDF comes back as a file result inside a command result, not as a stream.
                return operations.GetVehicleCheckPdfAsync(reference).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the pdf from the last check
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOFileResult> GetVehicleCheckPdfAsync(this IBrinoTraAPI operations, string reference, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The reference selects the check. The response is disposed after the file result
                // has been read.
                using (var _result = await operations.GetVehicleCheckPdfWithHttpMessagesAsync(reference, null, cancellationToken).ConfigureAwait(false))
                {
                    // The file result object is returned; its content has already been read from
                    // the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the pdf from the last check
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOFileResult> GetVehicleCheckPdfWithHttpMessages(this IBrinoTraAPI operations, string reference, Dictionary<string, List<string>> customHeaders = null)
            {
                // Uses CancellationToken.None. The caller must dispose the returned response.
                return operations.GetVehicleCheckPdfWithHttpMessagesAsync(reference, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the summary of a check
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            public static DTOCommandResultDTOVehicleCheckSummary GetVehicleCheckSummary(this IBrinoTraAPI operations, string reference)
            {
                // The reference has no default and must be supplied.
                return operations.GetVehicleCheckSummaryAsync(reference).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the summary of a check
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleCheckSummary> GetVehicleCheckSummaryAsync(this IBrinoTraAPI operations, string reference, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The reference is forwarded as given. The response is disposed after the summary
                // has been read.
                using (var _result = await operations.GetVehicleCheckSummaryWithHttpMessagesAsync(reference, null, cancellationToken).ConfigureAwait(false))
                {
                    // The summary comes back inside the command-result wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the summary of a check
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleCheckSummary> GetVehicleCheckSummaryWithHttpMessages(this IBrinoTraAPI operations, string reference, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetVehicleCheckSummaryWithHttpMessagesAsync(reference, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets any dealership (supplier info) for the company associated with the api
            /// key (authenticate base http request)
            /// </summary>
            /// <remarks>
            /// Gets any dealership (supplier info) for the company associated with the api
            /// key (authenticate base http request)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultListDTOVehicleCheckDealershipResult GetDealerships(this IBrinoTraAPI operations)
            {
                // Takes no arguments; the list depends on the API key behind the authenticated
                // request.
                return operations.GetDealershipsAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets any dealership (supplier info) for the company associated with the api
            /// key (authenticate base http request)
            /// </summary>
            /// <remarks>
            /// Gets any dealership (supplier info) for the company associated with the api
            /// key (authenticate base http request)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOVehicleCheckDealershipResult> GetDealershipsAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no extra headers. The response is disposed after the list has
                // been read.
                using (var _result = await operations.GetDealershipsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list comes back inside the wrapper and may be empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets any dealership (supplier info) for the company associated with the api
            /// key (authenticate base http request)
            /// </summary>
            /// <remarks>
            /// Gets any dealership (supplier info) for the company associated with the api
            /// key (authenticate base http request)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOVehicleCheckDealershipResult> GetDealershipsWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Uses CancellationToken.None. The caller owns the returned response.
                return operations.GetDealershipsWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Perform reversal from API
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='mr13cReportReference'>
            /// </param>
            /// <param name='reversalType'>
            /// </param>
            /// <param name='reversalDescription'>
            /// </param>
            public static DTOCommandResultDTOVehicleCheckTransaction PerformMr13cReversal(this IBrinoTraAPI operations, string mr13cReportReference = default(string), int? reversalType = default(int?), string reversalDescription = default(string))
            {
                // All three arguments default to null. A reversal changes the state of an existing
                // report, so repeating the call is not harmless.
                return operations.PerformMr13cReversalAsync(mr13cReportReference, reversalType, reversalDescription).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Perform reversal from API
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='mr13cReportReference'>
            /// </param>
            /// <param name='reversalType'>
            /// </param>
            /// <param name='reversalDescription'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleCheckTransaction> PerformMr13cReversalAsync(this IBrinoTraAPI operations, string mr13cReportReference = default(string), int? reversalType = default(int?), string reversalDescription = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The arguments are forwarded in order: report reference, reversal type,
                // description. The type should be one returned by GetMr13cReversalTypes.
                using (var _result = await operations.PerformMr13cReversalWithHttpMessagesAsync(mr13cReportReference, reversalType, reversalDescription, null, cancellationToken).ConfigureAwait(false))
                {
                    // The updated transaction comes back inside the wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Perform reversal from API
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='mr13cReportReference'>
            /// </param>
            /// <param name='reversalType'>
            /// </param>
            /// <param name='reversalDescription'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleCheckTransaction> PerformMr13cReversalWithHttpMessages(this IBrinoTraAPI operations, string mr13cReportReference = default(string), int? reversalType = default(int?), string reversalDescription = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.PerformMr13cReversalWithHttpMessagesAsync(mr13cReportReference, reversalType, reversalDescription, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get reversal types
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultListDTOLookupInternal GetMr13cReversalTypes(this IBrinoTraAPI operations)
            {
                // This returns the lookup list used as valid values for reversalType in
                // PerformMr13cReversal.
                return operations.GetMr13cReversalTypesAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get reversal types
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOLookupInternal> GetMr13cReversalTypesAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no extra headers. The response is disposed after the list has
                // been read.
                using (var _result = await operations.GetMr13cReversalTypesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The lookup list comes back inside the command-result wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get reversal types
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOLookupInternal> GetMr13cReversalTypesWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Uses CancellationToken.None. The caller must dispose the returned response.
                return operations.GetMr13cReversalTypesWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    }
}
