namespace Elbelio.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for ElbelioAPI.
    /// </summary>
    public static partial class ElbelioAPIExtensions
    {
            /// <summary>
            /// Get list of contact vehicles by contact id
            /// </summary>
            /// <remarks>
            /// Get list of contact vehicles by contact id
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOContactVehicles> GetContactVehiclesWithHttpMessages(this IElbelioAPI operations, System.Guid contactId, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks the calling thread until the request finishes. The returned response is
                // not disposed here, so the caller owns it and must dispose it once it has read
                // the body or headers. GetResult rethrows the original exception rather than an
                // AggregateException.
                return operations.GetContactVehiclesWithHttpMessagesAsync(contactId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the tasks created for a contact
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            public static DTOTasks GetContactTasks(this IElbelioAPI operations, System.Guid contactId)
            {
                // Sync wrapper over the async overload. The token is left at its default, so this
                // call cannot be cancelled. Failures surface as the original exception type
                // because GetResult does not wrap them.
                return operations.GetContactTasksAsync(contactId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the tasks created for a contact
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOTasks> GetContactTasksAsync(this IElbelioAPI operations, System.Guid contactId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed once the body has been read. Only the deserialized Body
                // leaves this method, so status codes and headers are lost. Callers who need them
                // should use the WithHttpMessages overload. Passing null adds no custom headers.
                using (var _result = await operations.GetContactTasksWithHttpMessagesAsync(contactId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read inside the using block, before the response is disposed, so the
                    // returned object is already materialised when the caller receives it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the tasks created for a contact
            /// </summary>
            /// <remarks>
            /// Gets the tasks created for a contact
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOTasks> GetContactTasksWithHttpMessages(this IElbelioAPI operations, System.Guid contactId, Dictionary<string, List<string>> customHeaders = null)
            {
                // Uses CancellationToken.None, so a stalled request can only end through the
                // client's own timeout. The caller must dispose the returned response.
                return operations.GetContactTasksWithHttpMessagesAsync(contactId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the default businessman/salesperson for a franchise.
            /// </summary>
            /// <remarks>
            /// Gets the default businessman/salesperson for a franchise. Returns null
            /// if no franchise, or if not FinCentral (and no external
            /// system ID supplied).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='externalSystemId'>
            /// </param>
            public static DTOContact GetFinCentralApplicableSalesPersonBusMan(this IElbelioAPI operations, System.Guid? externalSystemId = default(System.Guid?))
            {
                // A null externalSystemId is passed through unchanged. Per the remarks, the
                // service may then return null, so callers must handle a null contact.
                return operations.GetFinCentralApplicableSalesPersonBusManAsync(externalSystemId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the default businessman/salesperson for a franchise.
            /// </summary>
            /// <remarks>
            /// Gets the default businessman/salesperson for a franchise. Returns null
            /// if no franchise, or if not FinCentral (and no external
            /// system ID supplied).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='externalSystemId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOContact> GetFinCentralApplicableSalesPersonBusManAsync(this IElbelioAPI operations, System.Guid? externalSystemId = default(System.Guid?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The body can be null, as the remarks describe (no franchise, or not FinCentral
                // without an external system id). That null is returned as is, not turned into an
                // exception.
                using (var _result = await operations.GetFinCentralApplicableSalesPersonBusManWithHttpMessagesAsync(externalSystemId, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response is disposed after Body is taken, so the contact returned here
                    // carries no HTTP metadata.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the default businessman/salesperson for a franchise.
            /// </summary>
            /// <remarks>
            /// Gets the default businessman/salesperson for a franchise. Returns null
            /// if no franchise, or if not FinCentral (and no external
            /// system ID supplied).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='externalSystemId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOContact> GetFinCentralApplicableSalesPersonBusManWithHttpMessages(this IElbelioAPI operations, System.Guid? externalSystemId = default(System.Guid?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks until completion, and the caller owns disposal of the response. A null
                // Body inside a successful response is a normal outcome for this operation.
                return operations.GetFinCentralApplicableSalesPersonBusManWithHttpMessagesAsync(externalSystemId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the insurance product list
            /// </summary>
            /// <remarks>
            /// Get the insurance product list
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// Configure the insurance product list
            /// </param>
            public static IList<DTOInsuranceProduct> GetInsuranceProducts(this IElbelioAPI operations, DTOInsuranceVehicle body = default(DTOInsuranceVehicle))
            {
                // body defaults to null, so calling with no argument sends the request without a
                // vehicle configuration. Whatever the service returns for that case comes straight
                // back, possibly null.
                return operations.GetInsuranceProductsAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the insurance product list
            /// </summary>
            /// <remarks>
            /// Get the insurance product list
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// Configure the insurance product list
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<DTOInsuranceProduct>> GetInsuranceProductsAsync(this IElbelioAPI operations, DTOInsuranceVehicle body = default(DTOInsuranceVehicle), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The list is taken from the response before disposal. A null or empty list comes
                // back unchanged.
                using (var _result = await operations.GetInsuranceProductsWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returning Body inside the using block makes sure it is read before the
                    // response is released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the insurance product list
            /// </summary>
            /// <remarks>
            /// Get the insurance product list
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// Configure the insurance product list
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<DTOInsuranceProduct>> GetInsuranceProductsWithHttpMessages(this IElbelioAPI operations, DTOInsuranceVehicle body = default(DTOInsuranceVehicle), Dictionary<string, List<string>> customHeaders = null)
            {
                // Sync form that keeps the raw response so status and headers stay available. The
                // caller must dispose it.
                return operations.GetInsuranceProductsWithHttpMessagesAsync(body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates or updates a finance application for the deal currently held in
            /// session.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static void CreateUpdateFinanceApplication(this IElbelioAPI operations, DTOApplication body = default(DTOApplication))
            {
                // Returns nothing, so success can only be judged by the absence of an exception.
                // Use the WithHttpMessages overload to inspect the status.
                operations.CreateUpdateFinanceApplicationAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates or updates a finance application for the deal currently held in
            /// session.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task CreateUpdateFinanceApplicationAsync(this IElbelioAPI operations, DTOApplication body = default(DTOApplication), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.CreateUpdateFinanceApplicationWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Creates or updates a finance application for the deal currently held in
            /// session.
            /// </summary>
            /// <remarks>
            /// Creates or updates a finance application for the deal currently held in
            /// session.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse CreateUpdateFinanceApplicationWithHttpMessages(this IElbelioAPI operations, DTOApplication body = default(DTOApplication), Dictionary<string, List<string>> customHeaders = null)
            {
                // The non-generic HttpOperationResponse has no Body. It is returned undisposed so
                // the caller can read status and headers and then dispose it.
                return operations.CreateUpdateFinanceApplicationWithHttpMessagesAsync(body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get all information required to set up dealbuilder for current
            /// franchise
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipShortCode'>
            /// </param>
            /// <param name='vehicleStockNo'>
            /// </param>
            public static DTOConfigDealbuilder GetDealbuilderConfig(this IElbelioAPI operations, string dealershipShortCode = default(string), int? vehicleStockNo = default(int?))
            {
                // Both parameters default to null, so the request can be made with neither a
                // dealership short code nor a stock number. The sync call blocks the current
                // thread.
                return operations.GetDealbuilderConfigAsync(dealershipShortCode, vehicleStockNo).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get all information required to set up dealbuilder for current
            /// franchise
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipShortCode'>
            /// </param>
            /// <param name='vehicleStockNo'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOConfigDealbuilder> GetDealbuilderConfigAsync(this IElbelioAPI operations, string dealershipShortCode = default(string), int? vehicleStockNo = default(int?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The configuration object is copied out as Body and the response is then
                // disposed.
                using (var _result = await operations.GetDealbuilderConfigWithHttpMessagesAsync(dealershipShortCode, vehicleStockNo, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before the using block ends, so disposal of the response does not
                    // affect the returned configuration.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get all information required to set up dealbuilder for current
            /// franchise
            /// </summary>
            /// <remarks>
            /// Get all information required to set up dealbuilder for current
            /// franchise
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipShortCode'>
            /// </param>
            /// <param name='vehicleStockNo'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOConfigDealbuilder> GetDealbuilderConfigWithHttpMessages(this IElbelioAPI operations, string dealershipShortCode = default(string), int? vehicleStockNo = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // A caller-supplied header dictionary is forwarded unchanged. The caller must
                // dispose the response.
                return operations.GetDealbuilderConfigWithHttpMessagesAsync(dealershipShortCode, vehicleStockNo, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates/updates the finance application document
            /// </summary>
            /// <remarks>
            /// Creates/updates the finance application document
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='isDealerLedApplication'>
            /// </param>
            public static DTOAttributeString SubmitFinanceApplication(this IElbelioAPI operations, bool? isDealerLedApplication = default(bool?))
            {
                // A null isDealerLedApplication is passed through rather than being treated as
                // false, leaving the choice of meaning to the called operation.
                return operations.SubmitFinanceApplicationAsync(isDealerLedApplication).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates/updates the finance application document
            /// </summary>
            /// <remarks>
            /// Creates/updates the finance application document
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='isDealerLedApplication'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOAttributeString> SubmitFinanceApplicationAsync(this IElbelioAPI operations, bool? isDealerLedApplication = default(bool?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Only the DTOAttributeString body survives. The HTTP response is disposed on
                // leaving the block.
                using (var _result = await operations.SubmitFinanceApplicationWithHttpMessagesAsync(isDealerLedApplication, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned before disposal completes, so the value is safe to use after the
                    // call.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Creates/updates the finance application document
            /// </summary>
            /// <remarks>
            /// Creates/updates the finance application document
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='isDealerLedApplication'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeString> SubmitFinanceApplicationWithHttpMessages(this IElbelioAPI operations, bool? isDealerLedApplication = default(bool?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks without cancellation, and the caller disposes the response.
                return operations.SubmitFinanceApplicationWithHttpMessagesAsync(isDealerLedApplication, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// List available export specifications
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='filterForAuctions'>
            /// </param>
            /// <param name='exportFlagsAllowAuctions'>
            /// </param>
            public static IList<DTOExportSpec> ExportSpecs(this IElbelioAPI operations, bool? filterForAuctions = false, bool? exportFlagsAllowAuctions = false)
            {
                // Unlike most nullable flags in this class, both default to false rather than
                // null. Omitting them sends an explicit false.
                return operations.ExportSpecsAsync(filterForAuctions, exportFlagsAllowAuctions).GetAwaiter().GetResult();
            }

            /// <summary>
            /// List available export specifications
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='filterForAuctions'>
            /// </param>
            /// <param name='exportFlagsAllowAuctions'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<DTOExportSpec>> ExportSpecsAsync(this IElbelioAPI operations, bool? filterForAuctions = false, bool? exportFlagsAllowAuctions = false, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The defaults of false are forwarded as they are. Passing null explicitly is a
                // distinct value from false.
                using (var _result = await operations.ExportSpecsWithHttpMessagesAsync(filterForAuctions, exportFlagsAllowAuctions, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list is read out before the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// List available export specifications
            /// </summary>
            /// <remarks>
            /// List available export specifications
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='filterForAuctions'>
            /// </param>
            /// <param name='exportFlagsAllowAuctions'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<DTOExportSpec>> ExportSpecsWithHttpMessages(this IElbelioAPI operations, bool? filterForAuctions = false, bool? exportFlagsAllowAuctions = false, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks until completion. The false defaults apply here as well, and the caller
                // owns the returned response.
                return operations.ExportSpecsWithHttpMessagesAsync(filterForAuctions, exportFlagsAllowAuctions, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Schedule exports
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static IList<DTOExportSpec> ScheduleExports(this IElbelioAPI operations, DTOExports body = default(DTOExports))
            {
                // Returns the export specs sent back by the service, not the input body. A null
                // body is forwarded unchanged.
                return operations.ScheduleExportsAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Schedule exports
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<DTOExportSpec>> ScheduleExportsAsync(this IElbelioAPI operations, DTOExports body = default(DTOExports), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed after the result list is extracted.
                using (var _result = await operations.ScheduleExportsWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read inside the using block so the list is available after disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Schedule exports
            /// </summary>
            /// <remarks>
            /// Schedule exports
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<DTOExportSpec>> ScheduleExportsWithHttpMessages(this IElbelioAPI operations, DTOExports body = default(DTOExports), Dictionary<string, List<string>> customHeaders = null)
            {
                // Raw-response form of the schedule call. The caller must dispose it.
                return operations.ScheduleExportsWithHttpMessagesAsync(body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Generate Vehicle Description With Optional Details
            /// </summary>
            /// <remarks>
            /// Generate Vehicle Description With Optional Details
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// at least one of either vehicle or franchise must be configured
            /// </param>
            public static DTOCommandResultDTOIntelligenceResultString GenerateVehicleDescription(this IElbelioAPI operations, DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions body = default(DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions))
            {
                // Per the parameter notes, at least one of vehicle or franchise must be set in
                // body. The default null body meets neither, and the outcome is left to the
                // service.
                return operations.GenerateVehicleDescriptionAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Generate Vehicle Description With Optional Details
            /// </summary>
            /// <remarks>
            /// Generate Vehicle Description With Optional Details
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// at least one of either vehicle or franchise must be configured
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOCommandResultDTOIntelligenceResultString> GenerateVehicleDescriptionAsync(this IElbelioAPI operations, DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions body = default(DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The command-result wrapper is returned as Body. Any failure it reports arrives
                // inside that object, so callers must inspect it rather than rely on an exception
                // alone.
                using (var _result = await operations.GenerateVehicleDescriptionWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Extracted before the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Generate Vehicle Description With Optional Details
            /// </summary>
            /// <remarks>
            /// Generate Vehicle Description With Optional Details
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// at least one of either vehicle or franchise must be configured
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOIntelligenceResultString> GenerateVehicleDescriptionWithHttpMessages(this IElbelioAPI operations, DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions body = default(DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks without cancellation, and the caller disposes the response. The body rule
                // about vehicle or franchise still applies.
                return operations.GenerateVehicleDescriptionWithHttpMessagesAsync(body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for drop
            /// downs and selection lists).
            ///
            /// The API must be used for this data because some lookups have FK
            /// relationships to integration parterns and other 3rd parties
            /// (e.g milestone lookups for environment X). The logic to filter this
            /// content is highly dynamic.
            ///
            /// An added benefit is the API restricts what data is available in the firm
            /// context provided by the consuming entities (apps or API) auth token
            /// </summary>
            /// <remarks>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for drop
            /// downs and selection lists).
            ///
            /// The API must be used for this data because some lookups have FK
            /// relationships to integration parterns and other 3rd parties
            /// (e.g milestone lookups for environment X). The logic to filter this
            /// content is highly dynamic.
            ///
            /// An added benefit is the API restricts what data is available in the firm
            /// context provided by the consuming entities (apps or API) auth token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='collection'>
            /// The lookup collection
            /// </param>
            public static IList<DTOLookupInternal> GetLookupsInternal(this IElbelioAPI operations, string collection)
            {
                // collection has no default and is required. It is forwarded as given, with no
                // validation here.
                return operations.GetLookupsInternalAsync(collection).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for drop
            /// downs and selection lists).
            ///
            /// The API must be used for this data because some lookups have FK
            /// relationships to integration parterns and other 3rd parties
            /// (e.g milestone lookups for environment X). The logic to filter this
            /// content is highly dynamic.
            ///
            /// An added benefit is the API restricts what data is available in the firm
            /// context provided by the consuming entities (apps or API) auth token
            /// </summary>
            /// <remarks>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for drop
            /// downs and selection lists).
            ///
            /// The API must be used for this data because some lookups have FK
            /// relationships to integration parterns and other 3rd parties
            /// (e.g milestone lookups for environment X). The logic to filter this
            /// content is highly dynamic.
            ///
            /// An added benefit is the API restricts what data is available in the firm
            /// context provided by the consuming entities (apps or API) auth token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='collection'>
            /// The lookup collection
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<DTOLookupInternal>> GetLookupsInternalAsync(this IElbelioAPI operations, string collection, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The lookup list is copied out and the response disposed. What the list contains
                // depends on the firm context in the auth token, so results differ by caller.
                using (var _result = await operations.GetLookupsInternalWithHttpMessagesAsync(collection, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for drop
            /// downs and selection lists).
            ///
            /// The API must be used for this data because some lookups have FK
            /// relationships to integration parterns and other 3rd parties
            /// (e.g milestone lookups for environment X). The logic to filter this
            /// content is highly dynamic.
            ///
            /// An added benefit is the API restricts what data is available in the firm
            /// context provided by the consuming entities (apps or API) auth token
            /// </summary>
            /// <remarks>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for drop
            /// downs and selection lists).
            ///
            /// The API must be used for this data because some lookups have FK
            /// relationships to integration parterns and other 3rd parties
            /// (e.g milestone lookups for environment X). The logic to filter this
            /// content is highly dynamic.
            ///
            /// An added benefit is the API restricts what data is available in the firm
            /// context provided by the consuming entities (apps or API) auth token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='collection'>
            /// The lookup collection
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<DTOLookupInternal>> GetLookupsInternalWithHttpMessages(this IElbelioAPI operations, string collection, Dictionary<string, List<string>> customHeaders = null)
            {
                // Raw-response form. Custom headers are forwarded unchanged and the caller owns
                // disposal.
                return operations.GetLookupsInternalWithHttpMessagesAsync(collection, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for
            /// drop downs and selection lists).
            /// </summary>
            /// <remarks>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for
            /// drop downs and selection lists).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='collection'>
            /// The lookup collection
            /// </param>
            /// <param name='parentId'>
            /// The parent filter ID
            /// </param>
            /// <param name='vehicleClass'>
            /// The vehicle class to filter the makes by
            /// </param>
            public static IList<DTOLookupExternal> GetLookupsExternal(this IElbelioAPI operations, string collection, System.Guid? parentId = default(System.Guid?), string vehicleClass = default(string))
            {
                // parentId and vehicleClass are optional filters. Leaving them null sends an
                // unfiltered request for the collection.
                return operations.GetLookupsExternalAsync(collection, parentId, vehicleClass).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for
            /// drop downs and selection lists).
            /// </summary>
            /// <remarks>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for
            /// drop downs and selection lists).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='collection'>
            /// The lookup collection
            /// </param>
            /// <param name='parentId'>
            /// The parent filter ID
            /// </param>
            /// <param name='vehicleClass'>
            /// The vehicle class to filter the makes by
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<DTOLookupExternal>> GetLookupsExternalAsync(this IElbelioAPI operations, string collection, System.Guid? parentId = default(System.Guid?), string vehicleClass = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Only the list body is returned. The response is disposed when the block ends.
                using (var _result = await operations.GetLookupsExternalWithHttpMessagesAsync(collection, parentId, vehicleClass, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read inside the using block.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for
            /// drop downs and selection lists).
            /// </summary>
            /// <remarks>
            /// Get reference data. This endpoint is used for lookups and other values
            /// required for  smaller collections of data (such as those used for
            /// drop downs and selection lists).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='collection'>
            /// The lookup collection
            /// </param>
            /// <param name='parentId'>
            /// The parent filter ID
            /// </param>
            /// <param name='vehicleClass'>
            /// The vehicle class to filter the makes by
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<DTOLookupExternal>> GetLookupsExternalWithHttpMessages(this IElbelioAPI operations, string collection, System.Guid? parentId = default(System.Guid?), string vehicleClass = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks until completion. The caller must dispose the response.
                return operations.GetLookupsExternalWithHttpMessagesAsync(collection, parentId, vehicleClass, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Finds or creates an external lookup.
            /// </summary>
            /// <remarks>
            /// Finds or creates an external lookup.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='collection'>
            /// </param>
            /// <param name='caption'>
            /// </param>
            /// <param name='parentId'>
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            /// <param name='code'>
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='customField1'>
            /// </param>
            public static DTOLookupExternal FindOrCreateLookupExternal(this IElbelioAPI operations, string collection, string caption = default(string), System.Guid? parentId = default(System.Guid?), string vehicleClass = default(string), string code = default(string), string reference = default(string), string customField1 = default(string))
            {
                // This call can create data on the service, so a retry after a failure may find
                // the lookup it created earlier rather than creating a second one. All arguments
                // except collection are optional and may be null.
                return operations.FindOrCreateLookupExternalAsync(collection, caption, parentId, vehicleClass, code, reference, customField1).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Finds or creates an external lookup.
            /// </summary>
            /// <remarks>
            /// Finds or creates an external lookup.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='collection'>
            /// </param>
            /// <param name='caption'>
            /// </param>
            /// <param name='parentId'>
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            /// <param name='code'>
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='customField1'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOLookupExternal> FindOrCreateLookupExternalAsync(this IElbelioAPI operations, string collection, string caption = default(string), System.Guid? parentId = default(System.Guid?), string vehicleClass = default(string), string code = default(string), string reference = default(string), string customField1 = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Seven lookup arguments are passed in the same order as the declared parameters.
                // Keep the order in step with the interface, because several adjacent parameters
                // are strings and a swap would still compile.
                using (var _result = await operations.FindOrCreateLookupExternalWithHttpMessagesAsync(collection, caption, parentId, vehicleClass, code, reference, customField1, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the found or newly created lookup from the response body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Finds or creates an external lookup.
            /// </summary>
            /// <remarks>
            /// Finds or creates an external lookup.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='collection'>
            /// </param>
            /// <param name='caption'>
            /// </param>
            /// <param name='parentId'>
            /// </param>
            /// <param name='vehicleClass'>
            /// </param>
            /// <param name='code'>
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='customField1'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOLookupExternal> FindOrCreateLookupExternalWithHttpMessages(this IElbelioAPI operations, string collection, string caption = default(string), System.Guid? parentId = default(System.Guid?), string vehicleClass = default(string), string code = default(string), string reference = default(string), string customField1 = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // Positional string arguments must match the interface order exactly. The caller
                // disposes the response.
                return operations.FindOrCreateLookupExternalWithHttpMessagesAsync(collection, caption, parentId, vehicleClass, code, reference, customField1, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the registered currency for the request's firm context
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCurrency GetBaseCurrency(this IElbelioAPI operations)
            {
                // Takes no input. The currency returned depends only on the firm context of the
                // request's credentials.
                return operations.GetBaseCurrencyAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the registered currency for the request's firm context
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOCurrency> GetBaseCurrencyAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // null means no extra headers. The response is disposed once the currency is read.
                using (var _result = await operations.GetBaseCurrencyWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the registered currency for the request's firm context
            /// </summary>
            /// <remarks>
            /// Get the registered currency for the request's firm context
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCurrency> GetBaseCurrencyWithHttpMessages(this IElbelioAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks the caller. The caller must dispose the response.
                return operations.GetBaseCurrencyWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a list of all of the currencies
            /// </summary>
            /// <remarks>
            /// Gets a list of all of the currencies
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeId'>
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            public static IList<DTOCurrency> GetCurrencies(this IElbelioAPI operations, System.Guid? includeId = default(System.Guid?), bool? includeNone = default(bool?))
            {
                // includeId and includeNone default to null and are forwarded unchanged, not
                // treated as false.
                return operations.GetCurrenciesAsync(includeId, includeNone).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a list of all of the currencies
            /// </summary>
            /// <remarks>
            /// Gets a list of all of the currencies
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeId'>
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<DTOCurrency>> GetCurrenciesAsync(this IElbelioAPI operations, System.Guid? includeId = default(System.Guid?), bool? includeNone = default(bool?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The currency list is extracted and the response disposed.
                using (var _result = await operations.GetCurrenciesWithHttpMessagesAsync(includeId, includeNone, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read inside the using block.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a list of all of the currencies
            /// </summary>
            /// <remarks>
            /// Gets a list of all of the currencies
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeId'>
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<DTOCurrency>> GetCurrenciesWithHttpMessages(this IElbelioAPI operations, System.Guid? includeId = default(System.Guid?), bool? includeNone = default(bool?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Raw-response form. The caller owns disposal.
                return operations.GetCurrenciesWithHttpMessagesAsync(includeId, includeNone, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of tax-status picklist options.
            /// </summary>
            /// <remarks>
            /// Get a list of tax-status picklist options.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='statusEnum'>
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            /// <param name='simple'>
            /// </param>
            public static IList<DTOTaxStatus> GetTaxStatuses(this IElbelioAPI operations, string statusEnum = default(string), bool? includeNone = default(bool?), bool? simple = default(bool?))
            {
                // All three filters are optional nullable values forwarded as given. statusEnum is
                // passed as a string, with no conversion here.
                return operations.GetTaxStatusesAsync(statusEnum, includeNone, simple).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of tax-status picklist options.
            /// </summary>
            /// <remarks>
            /// Get a list of tax-status picklist options.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='statusEnum'>
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            /// <param name='simple'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<DTOTaxStatus>> GetTaxStatusesAsync(this IElbelioAPI operations, string statusEnum = default(string), bool? includeNone = default(bool?), bool? simple = default(bool?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The argument order (statusEnum, includeNone, simple) must match the interface.
                // The two adjacent bool? parameters would compile even if swapped.
                using (var _result = await operations.GetTaxStatusesWithHttpMessagesAsync(statusEnum, includeNone, simple, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a list of tax-status picklist options.
            /// </summary>
            /// <remarks>
            /// Get a list of tax-status picklist options.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='statusEnum'>
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            /// <param name='simple'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<DTOTaxStatus>> GetTaxStatusesWithHttpMessages(this IElbelioAPI operations, string statusEnum = default(string), bool? includeNone = default(bool?), bool? simple = default(bool?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks until completion. The caller disposes the response.
                return operations.GetTaxStatusesWithHttpMessagesAsync(statusEnum, includeNone, simple, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of countries/regions.
            /// </summary>
            /// <remarks>
            /// Get a list of countries/regions.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeId'>
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            public static IList<DTOCountry> GetCountries(this IElbelioAPI operations, System.Guid? includeId = default(System.Guid?), bool? includeNone = default(bool?))
            {
                // Nullable flags are forwarded unchanged, and the sync call blocks.
                return operations.GetCountriesAsync(includeId, includeNone).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of countries/regions.
            /// </summary>
            /// <remarks>
            /// Get a list of countries/regions.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeId'>
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<DTOCountry>> GetCountriesAsync(this IElbelioAPI operations, System.Guid? includeId = default(System.Guid?), bool? includeNone = default(bool?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The country list is copied out and the response disposed.
                using (var _result = await operations.GetCountriesWithHttpMessagesAsync(includeId, includeNone, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read inside the using block.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a list of countries/regions.
            /// </summary>
            /// <remarks>
            /// Get a list of countries/regions.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeId'>
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<DTOCountry>> GetCountriesWithHttpMessages(this IElbelioAPI operations, System.Guid? includeId = default(System.Guid?), bool? includeNone = default(bool?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Raw-response form. The caller owns disposal.
                return operations.GetCountriesWithHttpMessagesAsync(includeId, includeNone, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Adds a country/region.
            /// </summary>
            /// <remarks>
            /// Adds a country/region.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='code'>
            /// </param>
            /// <param name='name'>
            /// </param>
            /// <param name='frequentlyUsed'>
            /// </param>
            public static DTOCountry AddCountry(this IElbelioAPI operations, string code = default(string), string name = default(string), bool? frequentlyUsed = default(bool?))
            {
                // Adds data on the service, so repeating a call after an ambiguous failure may add
                // the country twice unless the service rejects duplicates. code and name both
                // default to null.
                return operations.AddCountryAsync(code, name, frequentlyUsed).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Adds a country/region.
            /// </summary>
            /// <remarks>
            /// Adds a country/region.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='code'>
            /// </param>
            /// <param name='name'>
            /// </param>
            /// <param name='frequentlyUsed'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOCountry> AddCountryAsync(this IElbelioAPI operations, string code = default(string), string name = default(string), bool? frequentlyUsed = default(bool?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // code and name are adjacent strings, so their order must match the interface. The
                // created country is returned as Body.
                using (var _result = await operations.AddCountryWithHttpMessagesAsync(code, name, frequentlyUsed, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Adds a country/region.
            /// </summary>
            /// <remarks>
            /// Adds a country/region.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='code'>
            /// </param>
            /// <param name='name'>
            /// </param>
            /// <param name='frequentlyUsed'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCountry> AddCountryWithHttpMessages(this IElbelioAPI operations, string code = default(string), string name = default(string), bool? frequentlyUsed = default(bool?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks without cancellation. The caller must dispose the response.
                return operations.AddCountryWithHttpMessagesAsync(code, name, frequentlyUsed, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Updates a country/region.
            /// </summary>
            /// <remarks>
            /// Updates a country/region.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='frequentlyUsed'>
            /// </param>
            public static DTOCountry UpdateCountry(this IElbelioAPI operations, System.Guid id, bool? frequentlyUsed = default(bool?))
            {
                // id is a required Guid with no null form. A null frequentlyUsed is sent as is.
                return operations.UpdateCountryAsync(id, frequentlyUsed).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Updates a country/region.
            /// </summary>
            /// <remarks>
            /// Updates a country/region.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='frequentlyUsed'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOCountry> UpdateCountryAsync(this IElbelioAPI operations, System.Guid id, bool? frequentlyUsed = default(bool?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The updated country comes back as Body and the response is then disposed.
                using (var _result = await operations.UpdateCountryWithHttpMessagesAsync(id, frequentlyUsed, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read inside the using block.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Updates a country/region.
            /// </summary>
            /// <remarks>
            /// Updates a country/region.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='frequentlyUsed'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCountry> UpdateCountryWithHttpMessages(this IElbelioAPI operations, System.Guid id, bool? frequentlyUsed = default(bool?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Raw-response form of the update. The caller disposes it.
                return operations.UpdateCountryWithHttpMessagesAsync(id, frequentlyUsed, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the firm and franchise tax rates.
            /// </summary>
            /// <remarks>
            /// Gets the firm and franchise tax rates.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOTaxRates GetTaxRates(this IElbelioAPI operations)
            {
                // Takes no input. The rates depend on the firm and franchise context of the
                // request.
                return operations.GetTaxRatesAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the firm and franchise tax rates.
            /// </summary>
            /// <remarks>
            /// Gets the firm and franchise tax rates.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOTaxRates> GetTaxRatesAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The rates object is extracted and the response disposed.
                using (var _result = await operations.GetTaxRatesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Read before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the firm and franchise tax rates.
            /// </summary>
            /// <remarks>
            /// Gets the firm and franchise tax rates.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOTaxRates> GetTaxRatesWithHttpMessages(this IElbelioAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks the caller. The caller owns the response.
                return operations.GetTaxRatesWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a common client resource (e.g a background image)
            /// </summary>
            /// <remarks>
            /// Gets a common client resource (e.g a background image)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            public static void GetCommonClientImage(this IElbelioAPI operations, string reference)
            {
                // Returns void, so whatever the service sends for the image is not handed back to
                // the caller through this overload. It only confirms that the request did not
                // throw.
                operations.GetCommonClientImageAsync(reference).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a common client resource (e.g a background image)
            /// </summary>
            /// <remarks>
            /// Gets a common client resource (e.g a background image)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task GetCommonClientImageAsync(this IElbelioAPI operations, string reference, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.GetCommonClientImageWithHttpMessagesAsync(reference, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Gets a common client resource (e.g a background image)
            /// </summary>
            /// <remarks>
            /// Gets a common client resource (e.g a background image)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse GetCommonClientImageWithHttpMessages(this IElbelioAPI operations, string reference, Dictionary<string, List<string>> customHeaders = null)
            {
                // The non-generic response is returned undisposed. The caller must dispose it
                // after inspecting status or headers.
                return operations.GetCommonClientImageWithHttpMessagesAsync(reference, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get Elbelio notification summaries
            /// </summary>
            /// <remarks>
            /// Get Elbelio notification summaries
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            public static DTONotifications GetNotifications(this IElbelioAPI operations, int? pageNumber = default(int?), int? pageSize = default(int?))
            {
                // pageNumber and pageSize default to null and are forwarded as is. Paging limits
                // or defaults for null are left to the service.
                return operations.GetNotificationsAsync(pageNumber, pageSize).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get Elbelio notification summaries
            /// </summary>
            /// <remarks>
            /// Get Elbelio notification summaries
            /// </remarks>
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
            public static async System.Threading.Tasks.Task<DTONotifications> GetNotificationsAsync(this IElbelioAPI operations, int? pageNumber = default(int?), int? pageSize = default(int?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The notifications page is copied out and the response disposed. Keep the
                // argument order (pageNumber before pageSize), because both are int? and a swap
                // would still compile.
                using (var _result = await operations.GetNotificationsWithHttpMessagesAsync(pageNumber, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    // Read inside the using block.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get Elbelio notification summaries
            /// </summary>
            /// <remarks>
            /// Get Elbelio notification summaries
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTONotifications> GetNotificationsWithHttpMessages(this IElbelioAPI operations, int? pageNumber = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocks without cancellation. The caller disposes the response.
                return operations.GetNotificationsWithHttpMessagesAsync(pageNumber, pageSize, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    }
}
