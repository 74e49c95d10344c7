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
            /// <param name='shortcode'>
            /// </param>
            public static DTODeliverySettings GetDeliverySettings(this IElbelioAPI operations, string shortcode)
            {
                // shortcode has no default, so callers must supply it. This wrapper does not check
                // it for null.
                return operations.GetDeliverySettingsAsync(shortcode).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='shortcode'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTODeliverySettings> GetDeliverySettingsAsync(this IElbelioAPI operations, string shortcode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passes the caller's token so the request can be cancelled. The response is
                // disposed once the body has been read.
                using (var _result = await operations.GetDeliverySettingsWithHttpMessagesAsync(shortcode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='shortcode'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTODeliverySettings> GetDeliverySettingsWithHttpMessages(this IElbelioAPI operations, string shortcode, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Blocking call with CancellationToken.None; the caller disposes the returned
                // response.
                return operations.GetDeliverySettingsWithHttpMessagesAsync(shortcode, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    }
}
