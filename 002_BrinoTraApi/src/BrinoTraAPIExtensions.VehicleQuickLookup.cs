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
            /// Gets the vehicle data by plate or vin if it exists
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            public static DTOCommandResultDTOVehicleCheckVehicle GetVehicleQuickLookup(this IBrinoTraAPI operations, string plateVin = default(string))
            {
                // Returns the same vehicle type as the status lookup. The value is wrapped in a
                // command result.
                return operations.GetVehicleQuickLookupAsync(plateVin).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the vehicle data by plate or vin if it exists
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleCheckVehicle> GetVehicleQuickLookupAsync(this IBrinoTraAPI operations, string plateVin = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The plate or VIN is forwarded unchanged. The response is disposed after the body
                // has been read.
                using (var _result = await operations.GetVehicleQuickLookupWithHttpMessagesAsync(plateVin, null, cancellationToken).ConfigureAwait(false))
                {
                    // Callers must check the wrapper, since the summary says the vehicle is
                    // returned only if it exists.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the vehicle data by plate or vin if it exists
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='plateVin'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleCheckVehicle> GetVehicleQuickLookupWithHttpMessages(this IBrinoTraAPI operations, string plateVin = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetVehicleQuickLookupWithHttpMessagesAsync(plateVin, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
