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
            /// Gets the list of regions.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultListDTOLookupInternal GetRegions(this IBrinoTraAPI operations)
            {
                // The regions list supplies the ids that the region filter in the supplier and
                // vehicle searches accepts.
                return operations.GetRegionsAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the list of regions.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOLookupInternal> GetRegionsAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no extra headers. The response is disposed after the list has
                // been read.
                using (var _result = await operations.GetRegionsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The lookup list comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the list of regions.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOLookupInternal> GetRegionsWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.GetRegionsWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the list of manufacturers.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultListDTOLookupInternal GetManufacturers(this IBrinoTraAPI operations)
            {
                // The manufacturers list supplies the ids that the manufacturer filter in
                // GetVehiclesLight accepts.
                return operations.GetManufacturersAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the list of manufacturers.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOLookupInternal> GetManufacturersAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the list has been read.
                using (var _result = await operations.GetManufacturersWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The lookup list comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the list of manufacturers.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOLookupInternal> GetManufacturersWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.GetManufacturersWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the list of body styles.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultListDTOLookupInternal GetBodyStyles(this IBrinoTraAPI operations)
            {
                // The body styles list supplies the ids that the bodyStyle filter in
                // GetVehiclesLight accepts.
                return operations.GetBodyStylesAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the list of body styles.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOLookupInternal> GetBodyStylesAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the list has been read.
                using (var _result = await operations.GetBodyStylesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The lookup list comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the list of body styles.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOLookupInternal> GetBodyStylesWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.GetBodyStylesWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the list of fuel types.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultListDTOLookupInternal GetFuelTypes(this IBrinoTraAPI operations)
            {
                // The fuel types list supplies the ids that the fuelType filter in
                // GetVehiclesLight accepts.
                return operations.GetFuelTypesAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the list of fuel types.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOLookupInternal> GetFuelTypesAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the list has been read.
                using (var _result = await operations.GetFuelTypesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The lookup list comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the list of fuel types.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOLookupInternal> GetFuelTypesWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.GetFuelTypesWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
