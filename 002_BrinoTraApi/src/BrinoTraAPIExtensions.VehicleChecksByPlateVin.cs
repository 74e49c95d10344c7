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
            /// Gets all the vehicle history data for a given plate OR vin
            /// </summary>
            /// <remarks>
            /// Gets all the vehicle history data for a given plate OR vin, will return in
            /// any state
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='includeArchived'>
            /// </param>
            /// <param name='populateVehicleData'>
            /// </param>
            public static DTOCommandResultDTOVehicleCheckVehicle GetVehicleChecksByPlateVin(this IBrinoTraAPI operations, string plateVin = default(string), bool? includeArchived = default(bool?), bool? populateVehicleData = false)
            {
                // populateVehicleData defaults to false, not null, so leaving it out explicitly
                // sends false. includeArchived, by contrast, defaults to null.
                return operations.GetVehicleChecksByPlateVinAsync(plateVin, includeArchived, populateVehicleData).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets all the vehicle history data for a given plate OR vin
            /// </summary>
            /// <remarks>
            /// Gets all the vehicle history data for a given plate OR vin, will return in
            /// any state
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='includeArchived'>
            /// </param>
            /// <param name='populateVehicleData'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleCheckVehicle> GetVehicleChecksByPlateVinAsync(this IBrinoTraAPI operations, string plateVin = default(string), bool? includeArchived = default(bool?), bool? populateVehicleData = false, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The three arguments are forwarded in order: plate or VIN, archived flag,
                // populate flag. Swapping the two flags would still compile but send the wrong
                // values.
                using (var _result = await operations.GetVehicleChecksByPlateVinWithHttpMessagesAsync(plateVin, includeArchived, populateVehicleData, null, cancellationToken).ConfigureAwait(false))
                {
                    // The checks come back inside the wrapper. The response is disposed after the
                    // body has been read.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets all the vehicle history data for a given plate OR vin
            /// </summary>
            /// <remarks>
            /// Gets all the vehicle history data for a given plate OR vin, will return in
            /// any state
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='includeArchived'>
            /// </param>
            /// <param name='populateVehicleData'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleCheckVehicle> GetVehicleChecksByPlateVinWithHttpMessages(this IBrinoTraAPI operations, string plateVin = default(string), bool? includeArchived = default(bool?), bool? populateVehicleData = false, Dictionary<string, List<string>> customHeaders = null)
            {
                // Keeps the false default for populateVehicleData. Blocking; the caller disposes
                // the response.
                return operations.GetVehicleChecksByPlateVinWithHttpMessagesAsync(plateVin, includeArchived, populateVehicleData, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
