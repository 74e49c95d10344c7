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
            /// Gets a list of vehicles in light mode for the current account (from
            /// authentication)
            /// </summary>
            /// <remarks>
            /// Gets a list of vehicles in light mode for the current account (from
            /// authentication)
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
            /// <param name='bodyStyle'>
            /// body style id
            /// </param>
            /// <param name='manufacturer'>
            /// manufacturer id
            /// </param>
            /// <param name='transmission'>
            /// transmission id
            /// </param>
            /// <param name='fuelType'>
            /// fuel type id
            /// </param>
            /// <param name='colour'>
            /// colour id
            /// </param>
            /// <param name='availability'>
            /// </param>
            /// <param name='priceFrom'>
            /// min asking price
            /// </param>
            /// <param name='priceTo'>
            /// max asking price
            /// </param>
            /// <param name='yearFrom'>
            /// year from
            /// </param>
            /// <param name='yearTo'>
            /// year to
            /// </param>
            /// <param name='createdDateFrom'>
            /// record included in search must have a createdUtc date that is &gt;
            /// createdDateFrom
            /// </param>
            /// <param name='createdDateTo'>
            /// record included in search must have a createdUtc date that is &lt;
            /// createdDateTo
            /// </param>
            /// <param name='modifiedDateFrom'>
            /// record included in search must have a modifiedUtc date that is &gt;
            /// modifiedDateFrom
            /// </param>
            /// <param name='modifiedDateTo'>
            /// record included in search must have a modifiedUtc date that is &lt;
            /// modifiedDateTo
            /// </param>
            /// <param name='odometerFrom'>
            /// odometer from
            /// </param>
            /// <param name='odometerTo'>
            /// odometer to
            /// </param>
            /// <param name='preferredSuppliers'>
            /// preferred supplier vehicles only (defaults to false)
            /// </param>
            /// <param name='shortlist'>
            /// vehicles in shortlist for the current account (defaults to false)
            /// </param>
            /// <param name='saleStatus'>
            /// default leave blank or -1 (i.e will include all sale statuses that are
            /// enabled)
            /// </param>
            /// <param name='supplierId'>
            /// filter to a certain supplier's vehicle's
            /// </param>
            /// <param name='recommendedVehicles'>
            /// include recommended lists
            /// </param>
            public static DTOCommandResultDTOVehicles GetVehiclesLight(this IBrinoTraAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), int? sortType = default(int?), bool? orderByDesc = default(bool?), string searchString = default(string), int? region = default(int?), int? bodyStyle = default(int?), int? manufacturer = default(int?), int? transmission = default(int?), int? fuelType = default(int?), int? colour = default(int?), int? availability = default(int?), double? priceFrom = default(double?), double? priceTo = default(double?), int? yearFrom = default(int?), int? yearTo = default(int?), System.DateTime? createdDateFrom = default(System.DateTime?), System.DateTime? createdDateTo = default(System.DateTime?), System.DateTime? modifiedDateFrom = default(System.DateTime?), System.DateTime? modifiedDateTo = default(System.DateTime?), int? odometerFrom = default(int?), int? odometerTo = default(int?), bool? preferredSuppliers = default(bool?), bool? shortlist = default(bool?), int? saleStatus = default(int?), int? supplierId = default(int?), bool? recommendedVehicles = default(bool?))
            {
                // Twenty-seven optional filters all default to null, so a call with no arguments
                // returns the server's default first page. saleStatus left null or set to -1
                // includes every enabled status.
                return operations.GetVehiclesLightAsync(pageSize, pageNumber, sortType, orderByDesc, searchString, region, bodyStyle, manufacturer, transmission, fuelType, colour, availability, priceFrom, priceTo, yearFrom, yearTo, createdDateFrom, createdDateTo, modifiedDateFrom, modifiedDateTo, odometerFrom, odometerTo, preferredSuppliers, shortlist, saleStatus, supplierId, recommendedVehicles).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a list of vehicles in light mode for the current account (from
            /// authentication)
            /// </summary>
            /// <remarks>
            /// Gets a list of vehicles in light mode for the current account (from
            /// authentication)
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
            /// <param name='bodyStyle'>
            /// body style id
            /// </param>
            /// <param name='manufacturer'>
            /// manufacturer id
            /// </param>
            /// <param name='transmission'>
            /// transmission id
            /// </param>
            /// <param name='fuelType'>
            /// fuel type id
            /// </param>
            /// <param name='colour'>
            /// colour id
            /// </param>
            /// <param name='availability'>
            /// </param>
            /// <param name='priceFrom'>
            /// min asking price
            /// </param>
            /// <param name='priceTo'>
            /// max asking price
            /// </param>
            /// <param name='yearFrom'>
            /// year from
            /// </param>
            /// <param name='yearTo'>
            /// year to
            /// </param>
            /// <param name='createdDateFrom'>
            /// record included in search must have a createdUtc date that is &gt;
            /// createdDateFrom
            /// </param>
            /// <param name='createdDateTo'>
            /// record included in search must have a createdUtc date that is &lt;
            /// createdDateTo
            /// </param>
            /// <param name='modifiedDateFrom'>
            /// record included in search must have a modifiedUtc date that is &gt;
            /// modifiedDateFrom
            /// </param>
            /// <param name='modifiedDateTo'>
            /// record included in search must have a modifiedUtc date that is &lt;
            /// modifiedDateTo
            /// </param>
            /// <param name='odometerFrom'>
            /// odometer from
            /// </param>
            /// <param name='odometerTo'>
            /// odometer to
            /// </param>
            /// <param name='preferredSuppliers'>
            /// preferred supplier vehicles only (defaults to false)
            /// </param>
            /// <param name='shortlist'>
            /// vehicles in shortlist for the current account (defaults to false)
            /// </param>
            /// <param name='saleStatus'>
            /// default leave blank or -1 (i.e will include all sale statuses that are
            /// enabled)
            /// </param>
            /// <param name='supplierId'>
            /// filter to a certain supplier's vehicle's
            /// </param>
            /// <param name='recommendedVehicles'>
            /// include recommended lists
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicles> GetVehiclesLightAsync(this IBrinoTraAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), int? sortType = default(int?), bool? orderByDesc = default(bool?), string searchString = default(string), int? region = default(int?), int? bodyStyle = default(int?), int? manufacturer = default(int?), int? transmission = default(int?), int? fuelType = default(int?), int? colour = default(int?), int? availability = default(int?), double? priceFrom = default(double?), double? priceTo = default(double?), int? yearFrom = default(int?), int? yearTo = default(int?), System.DateTime? createdDateFrom = default(System.DateTime?), System.DateTime? createdDateTo = default(System.DateTime?), System.DateTime? modifiedDateFrom = default(System.DateTime?), System.DateTime? modifiedDateTo = default(System.DateTime?), int? odometerFrom = default(int?), int? odometerTo = default(int?), bool? preferredSuppliers = default(bool?), bool? shortlist = default(bool?), int? saleStatus = default(int?), int? supplierId = default(int?), bool? recommendedVehicles = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Many neighbouring filters share a type, such as the six int ids and the four
                // dates, so swapping any two compiles and filters silently on the wrong field.
                // Keep this exact order.
                using (var _result = await operations.GetVehiclesLightWithHttpMessagesAsync(pageSize, pageNumber, sortType, orderByDesc, searchString, region, bodyStyle, manufacturer, transmission, fuelType, colour, availability, priceFrom, priceTo, yearFrom, yearTo, createdDateFrom, createdDateTo, modifiedDateFrom, modifiedDateTo, odometerFrom, odometerTo, preferredSuppliers, shortlist, saleStatus, supplierId, recommendedVehicles, null, cancellationToken).ConfigureAwait(false))
                {
                    // One page of vehicles comes back inside the wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a list of vehicles in light mode for the current account (from
            /// authentication)
            /// </summary>
            /// <remarks>
            /// Gets a list of vehicles in light mode for the current account (from
            /// authentication)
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
            /// <param name='bodyStyle'>
            /// body style id
            /// </param>
            /// <param name='manufacturer'>
            /// manufacturer id
            /// </param>
            /// <param name='transmission'>
            /// transmission id
            /// </param>
            /// <param name='fuelType'>
            /// fuel type id
            /// </param>
            /// <param name='colour'>
            /// colour id
            /// </param>
            /// <param name='availability'>
            /// </param>
            /// <param name='priceFrom'>
            /// min asking price
            /// </param>
            /// <param name='priceTo'>
            /// max asking price
            /// </param>
            /// <param name='yearFrom'>
            /// year from
            /// </param>
            /// <param name='yearTo'>
            /// year to
            /// </param>
            /// <param name='createdDateFrom'>
            /// record included in search must have a createdUtc date that is &gt;
            /// createdDateFrom
            /// </param>
            /// <param name='createdDateTo'>
            /// record included in search must have a createdUtc date that is &lt;
            /// createdDateTo
            /// </param>
            /// <param name='modifiedDateFrom'>
            /// record included in search must have a modifiedUtc date that is &gt;
            /// modifiedDateFrom
            /// </param>
            /// <param name='modifiedDateTo'>
            /// record included in search must have a modifiedUtc date that is &lt;
            /// modifiedDateTo
            /// </param>
            /// <param name='odometerFrom'>
            /// odometer from
            /// </param>
            /// <param name='odometerTo'>
            /// odometer to
            /// </param>
            /// <param name='preferredSuppliers'>
            /// preferred supplier vehicles only (defaults to false)
            /// </param>
            /// <param name='shortlist'>
            /// vehicles in shortlist for the current account (defaults to false)
            /// </param>
            /// <param name='saleStatus'>
            /// default leave blank or -1 (i.e will include all sale statuses that are
            /// enabled)
            /// </param>
            /// <param name='supplierId'>
            /// filter to a certain supplier's vehicle's
            /// </param>
            /// <param name='recommendedVehicles'>
            /// include recommended lists
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicles> GetVehiclesLightWithHttpMessages(this IBrinoTraAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), int? sortType = default(int?), bool? orderByDesc = default(bool?), string searchString = default(string), int? region = default(int?), int? bodyStyle = default(int?), int? manufacturer = default(int?), int? transmission = default(int?), int? fuelType = default(int?), int? colour = default(int?), int? availability = default(int?), double? priceFrom = default(double?), double? priceTo = default(double?), int? yearFrom = default(int?), int? yearTo = default(int?), System.DateTime? createdDateFrom = default(System.DateTime?), System.DateTime? createdDateTo = default(System.DateTime?), System.DateTime? modifiedDateFrom = default(System.DateTime?), System.DateTime? modifiedDateTo = default(System.DateTime?), int? odometerFrom = default(int?), int? odometerTo = default(int?), bool? preferredSuppliers = default(bool?), bool? shortlist = default(bool?), int? saleStatus = default(int?), int? supplierId = default(int?), bool? recommendedVehicles = default(bool?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetVehiclesLightWithHttpMessagesAsync(pageSize, pageNumber, sortType, orderByDesc, searchString, region, bodyStyle, manufacturer, transmission, fuelType, colour, availability, priceFrom, priceTo, yearFrom, yearTo, createdDateFrom, createdDateTo, modifiedDateFrom, modifiedDateTo, odometerFrom, odometerTo, preferredSuppliers, shortlist, saleStatus, supplierId, recommendedVehicles, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
