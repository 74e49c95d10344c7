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
            /// Gets a list of dealership (supplier info) for the current account (from
            /// authentication)
            /// </summary>
            /// <remarks>
            /// Gets a list of dealership (supplier info) for the current account (from
            /// authentication).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// The number of records per page
            /// </param>
            /// <param name='pageNumber'>
            /// The page number
            /// </param>
            /// <param name='sortType'>
            /// Sort type.
            /// </param>
            /// <param name='orderByDesc'>
            /// 0 for ascending, 1 for descending
            /// </param>
            /// <param name='searchString'>
            /// String to search by
            /// </param>
            /// <param name='region'>
            /// region id
            /// </param>
            /// <param name='preferredSuppliers'>
            /// 0 for default (including blocked suppliers), 1 to only include preferred
            /// suppliers
            /// </param>
            public static DTOCommandResultDTODealerships GetSuppliers(this IBrinoTraAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), int? sortType = default(int?), bool? orderByDesc = default(bool?), string searchString = default(string), int? region = default(int?), bool? preferredSuppliers = default(bool?))
            {
                // All filters are nullable. orderByDesc is a bool here, even though the docs
                // describe it as 0 or 1; preferredSuppliers works the same way.
                return operations.GetSuppliersAsync(pageSize, pageNumber, sortType, orderByDesc, searchString, region, preferredSuppliers).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a list of dealership (supplier info) for the current account (from
            /// authentication)
            /// </summary>
            /// <remarks>
            /// Gets a list of dealership (supplier info) for the current account (from
            /// authentication).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// The number of records per page
            /// </param>
            /// <param name='pageNumber'>
            /// The page number
            /// </param>
            /// <param name='sortType'>
            /// Sort type.
            /// </param>
            /// <param name='orderByDesc'>
            /// 0 for ascending, 1 for descending
            /// </param>
            /// <param name='searchString'>
            /// String to search by
            /// </param>
            /// <param name='region'>
            /// region id
            /// </param>
            /// <param name='preferredSuppliers'>
            /// 0 for default (including blocked suppliers), 1 to only include preferred
            /// suppliers
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTODealerships> GetSuppliersAsync(this IBrinoTraAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), int? sortType = default(int?), bool? orderByDesc = default(bool?), string searchString = default(string), int? region = default(int?), bool? preferredSuppliers = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // sortType and region are both int? and sit either side of the bool and string
                // arguments, so keep this order when editing.
                using (var _result = await operations.GetSuppliersWithHttpMessagesAsync(pageSize, pageNumber, sortType, orderByDesc, searchString, region, preferredSuppliers, null, cancellationToken).ConfigureAwait(false))
                {
                    // One page of suppliers comes back inside the wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a list of dealership (supplier info) for the current account (from
            /// authentication)
            /// </summary>
            /// <remarks>
            /// Gets a list of dealership (supplier info) for the current account (from
            /// authentication).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// The number of records per page
            /// </param>
            /// <param name='pageNumber'>
            /// The page number
            /// </param>
            /// <param name='sortType'>
            /// Sort type.
            /// </param>
            /// <param name='orderByDesc'>
            /// 0 for ascending, 1 for descending
            /// </param>
            /// <param name='searchString'>
            /// String to search by
            /// </param>
            /// <param name='region'>
            /// region id
            /// </param>
            /// <param name='preferredSuppliers'>
            /// 0 for default (including blocked suppliers), 1 to only include preferred
            /// suppliers
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTODealerships> GetSuppliersWithHttpMessages(this IBrinoTraAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), int? sortType = default(int?), bool? orderByDesc = default(bool?), string searchString = default(string), int? region = default(int?), bool? preferredSuppliers = default(bool?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetSuppliersWithHttpMessagesAsync(pageSize, pageNumber, sortType, orderByDesc, searchString, region, preferredSuppliers, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a dealership (supplier) by its ID
            /// </summary>
            /// <remarks>
            /// Gets a dealership (supplier) by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The dealership (supplier) id
            /// </param>
            public static DTOCommandResultDTODealershipWholesale GetSupplier(this IBrinoTraAPI operations, int id)
            {
                // The id is a required int with no default.
                return operations.GetSupplierAsync(id).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a dealership (supplier) by its ID
            /// </summary>
            /// <remarks>
            /// Gets a dealership (supplier) by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The dealership (supplier) id
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTODealershipWholesale> GetSupplierAsync(this IBrinoTraAPI operations, int id, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The id is forwarded unchanged. The response is disposed after the supplier has
                // been read.
                using (var _result = await operations.GetSupplierWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    // The wholesale dealership comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a dealership (supplier) by its ID
            /// </summary>
            /// <remarks>
            /// Gets a dealership (supplier) by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The dealership (supplier) id
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTODealershipWholesale> GetSupplierWithHttpMessages(this IBrinoTraAPI operations, int id, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.GetSupplierWithHttpMessagesAsync(id, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Set the current dealership preferred supplier status
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='status'>
            /// </param>
            public static DTOCommandResultBoolean SetDealershipPreferredSupplierStatus(this IBrinoTraAPI operations, int id, bool status)
            {
                // status is a plain bool: true and false both change state, so there is no way to
                // leave it unchanged.
                return operations.SetDealershipPreferredSupplierStatusAsync(id, status).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Set the current dealership preferred supplier status
            /// </summary>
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
            public static async Task<DTOCommandResultBoolean> SetDealershipPreferredSupplierStatusAsync(this IBrinoTraAPI operations, int id, bool status, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The supplier id comes first, then the status. The response is disposed after the
                // result has been read.
                using (var _result = await operations.SetDealershipPreferredSupplierStatusWithHttpMessagesAsync(id, status, null, cancellationToken).ConfigureAwait(false))
                {
                    // The outcome comes back as a boolean inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Set the current dealership preferred supplier status
            /// </summary>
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
            public static HttpOperationResponse<DTOCommandResultBoolean> SetDealershipPreferredSupplierStatusWithHttpMessages(this IBrinoTraAPI operations, int id, bool status, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.SetDealershipPreferredSupplierStatusWithHttpMessagesAsync(id, status, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the current dealership (add below uses your api key to identify which
            /// dealership)
            /// </summary>
            /// <remarks>
            /// Gets the current dealership (add below uses your api key to identify which
            /// dealership)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultDTODealershipWholesale GetCurrentDealership(this IBrinoTraAPI operations)
            {
                // Returns the wholesale dealership type, unlike CurrentDealership, which returns a
                // different DTO.
                return operations.GetCurrentDealershipAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the current dealership (add below uses your api key to identify which
            /// dealership)
            /// </summary>
            /// <remarks>
            /// Gets the current dealership (add below uses your api key to identify which
            /// dealership)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTODealershipWholesale> GetCurrentDealershipAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No input is sent; the API key identifies the dealership. The response is
                // disposed after the body has been read.
                using (var _result = await operations.GetCurrentDealershipWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The dealership comes back inside the command-result wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the current dealership (add below uses your api key to identify which
            /// dealership)
            /// </summary>
            /// <remarks>
            /// Gets the current dealership (add below uses your api key to identify which
            /// dealership)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTODealershipWholesale> GetCurrentDealershipWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.GetCurrentDealershipWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
