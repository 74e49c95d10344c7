namespace BrinoTra.Api
{
    using Microsoft.Rest;
    using Models;
    using System;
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
            /// Send to mq for completion
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='accountApiKey'>
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            public static DTOCommandResultBoolean QueueSigningRequestComplete(this IBrinoTraAPI operations, System.Guid? accountApiKey = default(System.Guid?), System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?))
            {
                // All three values are optional Guids and an int, defaulting to null. The boolean
                // result only reports whether the request was queued, not whether the work has
                // finished.
                return operations.QueueSigningRequestCompleteAsync(accountApiKey, signingRequestID, requestType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Send to mq for completion
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='accountApiKey'>
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultBoolean> QueueSigningRequestCompleteAsync(this IBrinoTraAPI operations, System.Guid? accountApiKey = default(System.Guid?), System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Both Guids have the same type, so swapping accountApiKey and signingRequestID
                // compiles but targets the wrong record. Keep this order.
                using (var _result = await operations.QueueSigningRequestCompleteWithHttpMessagesAsync(accountApiKey, signingRequestID, requestType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The queued flag comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Send to mq for completion
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='accountApiKey'>
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultBoolean> QueueSigningRequestCompleteWithHttpMessages(this IBrinoTraAPI operations, System.Guid? accountApiKey = default(System.Guid?), System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.QueueSigningRequestCompleteWithHttpMessagesAsync(accountApiKey, signingRequestID, requestType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Send to mq for sending
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            public static DTOCommandResultBoolean QueueSigningRequestSend(this IBrinoTraAPI operations, System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?))
            {
                // Queues the send. A true result means the request was queued, not that it has
                // been delivered.
                return operations.QueueSigningRequestSendAsync(signingRequestID, requestType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Send to mq for sending
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultBoolean> QueueSigningRequestSendAsync(this IBrinoTraAPI operations, System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request id comes first, then the type. The response is disposed after the
                // flag has been read.
                using (var _result = await operations.QueueSigningRequestSendWithHttpMessagesAsync(signingRequestID, requestType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The queued flag comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Send to mq for sending
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultBoolean> QueueSigningRequestSendWithHttpMessages(this IBrinoTraAPI operations, System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.QueueSigningRequestSendWithHttpMessagesAsync(signingRequestID, requestType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Send to mq for revoking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            public static DTOCommandResultBoolean QueueSigningRequestRevoke(this IBrinoTraAPI operations, System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?))
            {
                // Queues the revoke. The work happens after the call returns, so the request may
                // still be active for a while.
                return operations.QueueSigningRequestRevokeAsync(signingRequestID, requestType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Send to mq for revoking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultBoolean> QueueSigningRequestRevokeAsync(this IBrinoTraAPI operations, System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request id comes first, then the type. The response is disposed after the
                // flag has been read.
                using (var _result = await operations.QueueSigningRequestRevokeWithHttpMessagesAsync(signingRequestID, requestType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The queued flag comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Send to mq for revoking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultBoolean> QueueSigningRequestRevokeWithHttpMessages(this IBrinoTraAPI operations, System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.QueueSigningRequestRevokeWithHttpMessagesAsync(signingRequestID, requestType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Send to mq for checking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            public static DTOCommandResultBoolean QueueSigningRequestCheck(this IBrinoTraAPI operations, System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?))
            {
                // Queues a status check; the result of the check itself is not returned by this
                // call.
                return operations.QueueSigningRequestCheckAsync(signingRequestID, requestType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Send to mq for checking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultBoolean> QueueSigningRequestCheckAsync(this IBrinoTraAPI operations, System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request id comes first, then the type. The response is disposed after the
                // flag has been read.
                using (var _result = await operations.QueueSigningRequestCheckWithHttpMessagesAsync(signingRequestID, requestType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The queued flag comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Send to mq for checking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='signingRequestID'>
            /// </param>
            /// <param name='requestType'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultBoolean> QueueSigningRequestCheckWithHttpMessages(this IBrinoTraAPI operations, System.Guid? signingRequestID = default(System.Guid?), int? requestType = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.QueueSigningRequestCheckWithHttpMessagesAsync(signingRequestID, requestType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

    }
}
