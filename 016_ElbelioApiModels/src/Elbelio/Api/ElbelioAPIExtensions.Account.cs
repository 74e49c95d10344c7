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
            public static DTOUserAccount GetAccount(this IElbelioAPI operations)
            {
                // Blocks until the current user's account comes back.
                return operations.GetAccountAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOUserAccount> GetAccountAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed once the account body has been taken. No extra headers
                // are sent.
                using (var _result = await operations.GetAccountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<DTOUserAccount> GetAccountWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Runs with CancellationToken.None, and the caller owns the returned response.
                return operations.GetAccountWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DTOUserAccount UpdateAccount(this IElbelioAPI operations, DTOUserAccount body = default(DTOUserAccount))
            {
                // body defaults to null and is sent as is. What the service does with a null body
                // is not decided here.
                return operations.UpdateAccountAsync(body).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOUserAccount> UpdateAccountAsync(this IElbelioAPI operations, DTOUserAccount body = default(DTOUserAccount), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Returns the account as the service sends it back, which may differ from the body
                // that was passed in.
                using (var _result = await operations.UpdateAccountWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOUserAccount> UpdateAccountWithHttpMessages(this IElbelioAPI operations, DTOUserAccount body = default(DTOUserAccount), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Blocking update that cannot be cancelled; the caller must dispose the returned
                // response.
                return operations.UpdateAccountWithHttpMessagesAsync(body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static IList<DTOEmailAddress> GetAvailableReplyToAddresses(this IElbelioAPI operations)
            {
                // Blocks until the list of reply-to email addresses arrives.
                return operations.GetAvailableReplyToAddressesAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<DTOEmailAddress>> GetAvailableReplyToAddressesAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the list has been read. Null headers means only
                // the client defaults are sent.
                using (var _result = await operations.GetAvailableReplyToAddressesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<IList<DTOEmailAddress>> GetAvailableReplyToAddressesWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Runs with CancellationToken.None, and the caller disposes the returned response.
                return operations.GetAvailableReplyToAddressesWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    }
}
