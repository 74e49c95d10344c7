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
            /// Generate a vehicle description using vehicle data
            /// </summary>
            /// <remarks>
            /// Generate a vehicle description using vehicle data provided in the
            /// **DTOIntelligenceVehicle** object, which is wrapped in a
            /// **DTOCommandResultDTOIntelligenceVehicle** object.
            /// 
            /// Default output details (the user isn't specifying what else the ai should
            /// do):
            /// -------------
            ///     
            ///     AI will include all data provided from the fields: Manufacturer, Year,
            /// Model, 
            ///     Variant, Badge, Body Shape, Odometer, Min Asking Price
            /// 
            /// * Odometer will be output with the zeros masked as *, i.e: 120000km will show
            /// as 12****km
            /// * Min Asking Price will be masked the same as the odometer
            /// 
            /// Custom output details (the user is specifying what else the ai should do):
            /// ------------------
            /// 
            ///     AI will produce a description of the vehicle based on the instructions in
            /// the 
            ///     customPrompt
            /// 
            ///     AI will ignore all data provided, besides the customPrompt
            ///     
            /// 
            /// *Notes*
            /// -------------
            /// *Note: The Mot Expiry Date must be provided in a date time format*
            /// 
            /// AI model used: 4o
            /// 
            /// Max Tokens: 500
            /// 
            /// Temperature: 0.7
            /// 
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleDescRequest'>
            /// </param>
            public static DTOCommandResultDTOIntelligenceResultString GenerateVehicleDescription(this IBrinoTraAPI operations, DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions vehicleDescRequest = default(DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions))
            {
                // Blocks while the description is generated on the server. With the 500-token
                // limit stated above, the text is bounded in length, but the call can still take
                // noticeably longer than a plain lookup.
                return operations.GenerateVehicleDescriptionAsync(vehicleDescRequest).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Generate a vehicle description using vehicle data
            /// </summary>
            /// <remarks>
            /// Generate a vehicle description using vehicle data provided in the
            /// **DTOIntelligenceVehicle** object, which is wrapped in a
            /// **DTOCommandResultDTOIntelligenceVehicle** object.
            /// 
            /// Default output details (the user isn't specifying what else the ai should
            /// do):
            /// -------------
            ///     
            ///     AI will include all data provided from the fields: Manufacturer, Year,
            /// Model, 
            ///     Variant, Badge, Body Shape, Odometer, Min Asking Price
            /// 
            /// * Odometer will be output with the zeros masked as *, i.e: 120000km will show
            /// as 12****km
            /// * Min Asking Price will be masked the same as the odometer
            /// 
            /// Custom output details (the user is specifying what else the ai should do):
            /// ------------------
            /// 
            ///     AI will produce a description of the vehicle based on the instructions in
            /// the 
            ///     customPrompt
            /// 
            ///     AI will ignore all data provided, besides the customPrompt
            ///     
            /// 
            /// *Notes*
            /// -------------
            /// *Note: The Mot Expiry Date must be provided in a date time format*
            /// 
            /// AI model used: 4o
            /// 
            /// Max Tokens: 500
            /// 
            /// Temperature: 0.7
            /// 
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleDescRequest'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOIntelligenceResultString> GenerateVehicleDescriptionAsync(this IBrinoTraAPI operations, DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions vehicleDescRequest = default(DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request object is forwarded as given. Whether the custom prompt or the
                // vehicle fields are used depends on its contents, not on this client.
                using (var _result = await operations.GenerateVehicleDescriptionWithHttpMessagesAsync(vehicleDescRequest, null, cancellationToken).ConfigureAwait(false))
                {
                    // The generated text comes back inside an intelligence result wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Generate a vehicle description using vehicle data
            /// </summary>
            /// <remarks>
            /// Generate a vehicle description using vehicle data provided in the
            /// **DTOIntelligenceVehicle** object, which is wrapped in a
            /// **DTOCommandResultDTOIntelligenceVehicle** object.
            /// 
            /// Default output details (the user isn't specifying what else the ai should
            /// do):
            /// -------------
            ///     
            ///     AI will include all data provided from the fields: Manufacturer, Year,
            /// Model, 
            ///     Variant, Badge, Body Shape, Odometer, Min Asking Price
            /// 
            /// * Odometer will be output with the zeros masked as *, i.e: 120000km will show
            /// as 12****km
            /// * Min Asking Price will be masked the same as the odometer
            /// 
            /// Custom output details (the user is specifying what else the ai should do):
            /// ------------------
            /// 
            ///     AI will produce a description of the vehicle based on the instructions in
            /// the 
            ///     customPrompt
            /// 
            ///     AI will ignore all data provided, besides the customPrompt
            ///     
            /// 
            /// *Notes*
            /// -------------
            /// *Note: The Mot Expiry Date must be provided in a date time format*
            /// 
            /// AI model used: 4o
            /// 
            /// Max Tokens: 500
            /// 
            /// Temperature: 0.7
            /// 
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleDescRequest'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOIntelligenceResultString> GenerateVehicleDescriptionWithHttpMessages(this IBrinoTraAPI operations, DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions vehicleDescRequest = default(DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions), Dictionary<string, List<string>> customHeaders = null)
            {
                // Uses CancellationToken.None, so a slow generation cannot be abandoned from this
                // form. The caller must dispose the returned response.
                return operations.GenerateVehicleDescriptionWithHttpMessagesAsync(vehicleDescRequest, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
