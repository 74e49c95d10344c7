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
            /// Get the current dealership that you are logged in as
            /// </summary>
            /// <remarks>
            /// Get the current dealership that you are logged in as
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOCommandResultDTODealership CurrentDealership(this IBrinoTraAPI operations)
            {
                // Blocks until the dealership the current credentials act as has been fetched. The
                // result is wrapped in a command result, not returned bare.
                return operations.CurrentDealershipAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the current dealership that you are logged in as
            /// </summary>
            /// <remarks>
            /// Get the current dealership that you are logged in as
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTODealership> CurrentDealershipAsync(this IBrinoTraAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No request data is sent; the dealership is chosen by the server from the
                // authenticated identity.
                using (var _result = await operations.CurrentDealershipWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The command-result wrapper is returned, so callers must check it rather than
                    // assume the dealership is present.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the current dealership that you are logged in as
            /// </summary>
            /// <remarks>
            /// Get the current dealership that you are logged in as
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTODealership> CurrentDealershipWithHttpMessages(this IBrinoTraAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller owns the returned response and must
                // dispose it.
                return operations.CurrentDealershipWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
