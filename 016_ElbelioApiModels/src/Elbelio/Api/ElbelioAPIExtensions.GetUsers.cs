using Microsoft.Rest;
using Elbelio.Api.Models;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Elbelio.Api
{
    public static partial class ElbelioAPIExtensions
    {
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static IList<DTOContactResult> GetUsers(this IElbelioAPI operations)
            {
                // Takes no arguments; it blocks on GetUsersAsync and returns only the body.
                return operations.GetUsersAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<DTOContactResult>> GetUsersAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The first argument is the custom header dictionary, passed as null. The response
                // is disposed after reading.
                using (var _result = await operations.GetUsersWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<IList<DTOContactResult>> GetUsersWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Blocking call with no cancellation; the caller must dispose the returned
                // response.
                return operations.GetUsersWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    }
}
