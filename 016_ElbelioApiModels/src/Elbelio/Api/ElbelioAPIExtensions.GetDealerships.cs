using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Elbelio.Api.Models;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Elbelio.Api
{
    public static partial class ElbelioAPIExtensions
    {
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            public static System.Collections.Generic.IList<DTOContactResult> GetDealerships(this IElbelioAPI operations, bool? includeNone = default(bool?))
            {
                // Blocks the caller until the dealership list arrives. When includeNone is left
                // null, the choice of default is up to the underlying operation.
                return operations.GetDealershipsAsync(includeNone).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<System.Collections.Generic.IList<DTOContactResult>> GetDealershipsAsync(this IElbelioAPI operations, bool? includeNone = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the list body has been taken. Null custom headers
                // leaves only the client defaults.
                using (var _result = await operations.GetDealershipsWithHttpMessagesAsync(includeNone, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='includeNone'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<DTOContactResult>> GetDealershipsWithHttpMessages(this IElbelioAPI operations, bool? includeNone = default(bool?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Runs without a cancellation token, and the returned response must be disposed by
                // the caller.
                return operations.GetDealershipsWithHttpMessagesAsync(includeNone, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    }
}
