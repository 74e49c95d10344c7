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
            /// Gets the status of the last checks for a vehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            public static DTOCommandResultDTOVehicleCheckVehicle GetVehicleCheckStatusByPlateVin(this IBrinoTraAPI operations, string plateVin = default(string))
            {
                // The single argument takes either a plate or a VIN. It defaults to null.
                return operations.GetVehicleCheckStatusByPlateVinAsync(plateVin).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the status of the last checks for a vehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleCheckVehicle> GetVehicleCheckStatusByPlateVinAsync(this IBrinoTraAPI operations, string plateVin = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The plate or VIN is forwarded unchanged. The response is disposed after the body
                // has been read.
                using (var _result = await operations.GetVehicleCheckStatusByPlateVinWithHttpMessagesAsync(plateVin, null, cancellationToken).ConfigureAwait(false))
                {
                    // The vehicle status comes back inside the command-result wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the status of the last checks for a vehicle
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleCheckVehicle> GetVehicleCheckStatusByPlateVinWithHttpMessages(this IBrinoTraAPI operations, string plateVin = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // Uses CancellationToken.None. The response is returned undisposed for the caller.
                return operations.GetVehicleCheckStatusByPlateVinWithHttpMessagesAsync(plateVin, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
