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
            /// Get the user's training status
            /// </summary>
            /// <remarks>
            /// Returns true if the user has completed their training successfully within
            /// the allowed time period
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultBoolean GetVehicleCheckTrainingStatus(this IBrinoTraAPI operations)
            {
                // Blocks until the training status is fetched. The boolean is wrapped in a command
                // result, not returned bare.
                return operations.GetVehicleCheckTrainingStatusAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the user's training status
            /// </summary>
            /// <remarks>
            /// Returns true if the user has completed their training successfully within
            /// the allowed time period
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultBoolean> GetVehicleCheckTrainingStatusAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No input is sent; the status belongs to the authenticated user.
                using (var _result = await operations.GetVehicleCheckTrainingStatusWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The wrapper comes back, so callers must read the boolean inside it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the user's training status
            /// </summary>
            /// <remarks>
            /// Returns true if the user has completed their training successfully within
            /// the allowed time period
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultBoolean> GetVehicleCheckTrainingStatusWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Uses CancellationToken.None. The caller must dispose the returned response.
                return operations.GetVehicleCheckTrainingStatusWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Validates the answers to training and returns true if the account has passed
            /// </summary>
            /// <remarks>
            /// Returns true if the training answers were correctly answered
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='trainingAnswers'>
            /// </param>
            public static DTOCommandResultBoolean ValidateVehicleCheckTrainingStatus(this IBrinoTraAPI operations, DTOVehicleCheckTraining trainingAnswers = default(DTOVehicleCheckTraining))
            {
                // The answers default to null and are sent as given; this SDK does no checking of
                // them.
                return operations.ValidateVehicleCheckTrainingStatusAsync(trainingAnswers).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Validates the answers to training and returns true if the account has passed
            /// </summary>
            /// <remarks>
            /// Returns true if the training answers were correctly answered
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='trainingAnswers'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultBoolean> ValidateVehicleCheckTrainingStatusAsync(this IBrinoTraAPI operations, DTOVehicleCheckTraining trainingAnswers = default(DTOVehicleCheckTraining), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The training answers are forwarded unchanged. The response is disposed after the
                // body has been read.
                using (var _result = await operations.ValidateVehicleCheckTrainingStatusWithHttpMessagesAsync(trainingAnswers, null, cancellationToken).ConfigureAwait(false))
                {
                    // The pass or fail result comes back inside the command-result wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Validates the answers to training and returns true if the account has passed
            /// </summary>
            /// <remarks>
            /// Returns true if the training answers were correctly answered
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='trainingAnswers'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultBoolean> ValidateVehicleCheckTrainingStatusWithHttpMessages(this IBrinoTraAPI operations, DTOVehicleCheckTraining trainingAnswers = default(DTOVehicleCheckTraining), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The returned response belongs to the caller.
                return operations.ValidateVehicleCheckTrainingStatusWithHttpMessagesAsync(trainingAnswers, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
