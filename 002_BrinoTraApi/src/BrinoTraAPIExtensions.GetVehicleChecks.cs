namespace BrinoTra.Api
{
    using Microsoft.Rest;
    using Models;
    using System;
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
            /// List of vehicle check transactions.
            /// </summary>
            /// <remarks>
            /// Get a paged list of all your requested vehicle checks
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='fromDate'>
            /// </param>
            /// <param name='toDate'>
            /// </param>
            /// <param name='plate'>
            /// </param>
            /// <param name='vin'>
            /// </param>
            /// <param name='includeArchived'>
            /// </param>
            /// <param name='groupTransactions'>
            /// </param>
            public static DTOCommandResultDTOVehicleCheckTransactions GetVehicleChecks(this IBrinoTraAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), System.DateTime? fromDate = default(System.DateTime?), System.DateTime? toDate = default(System.DateTime?), string plate = default(string), string vin = default(string), bool? includeArchived = default(bool?), bool? groupTransactions = default(bool?))
            {
                // Every filter is nullable and defaults to null. A call with no arguments leaves
                // paging and filtering to the server's defaults.
                return operations.GetVehicleChecksAsync(pageSize, pageNumber, fromDate, toDate, plate, vin, includeArchived, groupTransactions).GetAwaiter().GetResult();
            }

            /// <summary>
            /// List of vehicle check transactions.
            /// </summary>
            /// <remarks>
            /// Get a paged list of all your requested vehicle checks
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='fromDate'>
            /// </param>
            /// <param name='toDate'>
            /// </param>
            /// <param name='plate'>
            /// </param>
            /// <param name='vin'>
            /// </param>
            /// <param name='includeArchived'>
            /// </param>
            /// <param name='groupTransactions'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleCheckTransactions> GetVehicleChecksAsync(this IBrinoTraAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), System.DateTime? fromDate = default(System.DateTime?), System.DateTime? toDate = default(System.DateTime?), string plate = default(string), string vin = default(string), bool? includeArchived = default(bool?), bool? groupTransactions = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The eight filters must keep this order: page size, page number, from, to, plate,
                // vin, archived, grouping. Swapping two of the same type, such as plate and vin or
                // the two dates, would still compile but send the wrong filter.
                using (var _result = await operations.GetVehicleChecksWithHttpMessagesAsync(pageSize, pageNumber, fromDate, toDate, plate, vin, includeArchived, groupTransactions, null, cancellationToken).ConfigureAwait(false))
                {
                    // One page of transactions comes back inside the wrapper; fetch further pages
                    // by increasing pageNumber.
                    return _result.Body;
                }
            }

            /// <summary>
            /// List of vehicle check transactions.
            /// </summary>
            /// <remarks>
            /// Get a paged list of all your requested vehicle checks
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='fromDate'>
            /// </param>
            /// <param name='toDate'>
            /// </param>
            /// <param name='plate'>
            /// </param>
            /// <param name='vin'>
            /// </param>
            /// <param name='includeArchived'>
            /// </param>
            /// <param name='groupTransactions'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleCheckTransactions> GetVehicleChecksWithHttpMessages(this IBrinoTraAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), System.DateTime? fromDate = default(System.DateTime?), System.DateTime? toDate = default(System.DateTime?), string plate = default(string), string vin = default(string), bool? includeArchived = default(bool?), bool? groupTransactions = default(bool?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetVehicleChecksWithHttpMessagesAsync(pageSize, pageNumber, fromDate, toDate, plate, vin, includeArchived, groupTransactions, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
