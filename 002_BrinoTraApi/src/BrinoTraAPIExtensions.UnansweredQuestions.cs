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
            /// Get all vehicle comments that require an answer
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultListDTOVehicleComment GetUnansweredQuestions(this IBrinoTraAPI operations)
            {
                // Takes no filter; the comments belong to the current account.
                return operations.GetUnansweredQuestionsAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get all vehicle comments that require an answer
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOVehicleComment> GetUnansweredQuestionsAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no extra headers. The response is disposed after the list has
                // been read.
                using (var _result = await operations.GetUnansweredQuestionsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list comes back inside the wrapper and may be empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get all vehicle comments that require an answer
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOVehicleComment> GetUnansweredQuestionsWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetUnansweredQuestionsWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
