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
            /// <param name='status'>
            /// </param>
            public static IList<DTOContactResult> GetSuppliers(this IElbelioAPI operations, string status = default(string))
            {
                // Blocks until the supplier list arrives. A null status is passed through
                // unchanged.
                return operations.GetSuppliersAsync(status).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='status'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<DTOContactResult>> GetSuppliersAsync(this IElbelioAPI operations, string status = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Disposes the HTTP response after taking the deserialized list. Only the client's
                // default headers are sent.
                using (var _result = await operations.GetSuppliersWithHttpMessagesAsync(status, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='status'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<IList<DTOContactResult>> GetSuppliersWithHttpMessages(this IElbelioAPI operations, string status = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Cannot be cancelled, and the returned response is left for the caller to
                // dispose.
                return operations.GetSuppliersWithHttpMessagesAsync(status, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    }
}
