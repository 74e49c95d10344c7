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
            /// Gets a vehicle by its ID
            /// </summary>
            /// <remarks>
            /// Gets a vehicle by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            public static DTOCommandResultDTOVehicle GetVehicle(this IBrinoTraAPI operations, int vehicleID)
            {
                // vehicleID is a required int with no default.
                return operations.GetVehicleAsync(vehicleID).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a vehicle by its ID
            /// </summary>
            /// <remarks>
            /// Gets a vehicle by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicle> GetVehicleAsync(this IBrinoTraAPI operations, int vehicleID, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The id is forwarded unchanged. The response is disposed after the vehicle has
                // been read.
                using (var _result = await operations.GetVehicleWithHttpMessagesAsync(vehicleID, null, cancellationToken).ConfigureAwait(false))
                {
                    // The vehicle comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a vehicle by its ID
            /// </summary>
            /// <remarks>
            /// Gets a vehicle by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicle> GetVehicleWithHttpMessages(this IBrinoTraAPI operations, int vehicleID, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetVehicleWithHttpMessagesAsync(vehicleID, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
