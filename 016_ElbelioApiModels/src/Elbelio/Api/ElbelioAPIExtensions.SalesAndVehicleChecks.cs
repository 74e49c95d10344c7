using Elbelio.Api.Models;
using Microsoft.Rest;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elbelio.Api
{
    /// <summary>
    /// Extension methods for ElbelioAPI.
    /// </summary>
    public static partial class ElbelioAPIExtensions
    {
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<DTODocument>> GetSaleDocumentsAsync(this IElbelioAPI operations, System.Guid saleId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Passing null for customHeaders sends only the default headers. The using block
                // disposes the HTTP messages once Body has been read.
                using (var _result = await operations.GetSaleDocumentsWithHttpMessagesAsync(saleId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is already deserialized before the response is disposed, so the list
                    // stays usable after the using block ends. Headers and status code are not
                    // available to the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the documents for the given sale.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<DTODocument>> GetSaleDocumentsWithHttpMessages(this IElbelioAPI operations, System.Guid saleId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Returns the undisposed response so the caller can read headers and status as
                // well as Body. The caller is responsible for disposing it. CancellationToken.None
                // means this blocking call cannot be cancelled.
                return operations.GetSaleDocumentsWithHttpMessagesAsync(saleId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier
            /// </param>
            /// <param name='documentURI'>
            /// The document's unique URI
            /// </param>
            public static void GetSaleDocument(this IElbelioAPI operations, System.Guid saleId, string documentURI = default(string))
            {
                // Blocks until the request finishes. GetResult rethrows the original exception
                // rather than wrapping it in an AggregateException, so callers catch the same
                // types as with the async form. No cancellation token can be passed here, so the
                // call always runs to completion or failure.
                operations.GetSaleDocumentAsync(saleId, documentURI).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier
            /// </param>
            /// <param name='documentURI'>
            /// The document's unique URI
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task GetSaleDocumentAsync(this IElbelioAPI operations, System.Guid saleId, string documentURI = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.GetSaleDocumentWithHttpMessagesAsync(saleId, documentURI, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Gets the sale document stream.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier
            /// </param>
            /// <param name='documentURI'>
            /// The document's unique URI
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse GetSaleDocumentWithHttpMessages(this IElbelioAPI operations, System.Guid saleId, string documentURI = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The returned HttpOperationResponse is not disposed here. The caller owns it and
                // must dispose it to release the request and response messages, including any
                // document stream they hold.
                return operations.GetSaleDocumentWithHttpMessagesAsync(saleId, documentURI, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier
            /// </param>
            /// <param name='documentURI'>
            /// The document's unique URI
            /// </param>
            public static string GetSaleDocumentUrl(this IElbelioAPI operations, System.Guid saleId, string documentURI = default(string))
            {
                // Sync form of the download-url lookup. It blocks the calling thread and cannot be
                // cancelled because no token is forwarded.
                return operations.GetSaleDocumentUrlAsync(saleId, documentURI).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier
            /// </param>
            /// <param name='documentURI'>
            /// The document's unique URI
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> GetSaleDocumentUrlAsync(this IElbelioAPI operations, System.Guid saleId, string documentURI = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed after the url string is taken from Body. Only the
                // string outlives the call.
                using (var _result = await operations.GetSaleDocumentUrlWithHttpMessagesAsync(saleId, documentURI, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the sale document's download url.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier
            /// </param>
            /// <param name='documentURI'>
            /// The document's unique URI
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<string> GetSaleDocumentUrlWithHttpMessages(this IElbelioAPI operations, System.Guid saleId, string documentURI = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response. It carries the url in Body along
                // with the raw HTTP messages.
                return operations.GetSaleDocumentUrlWithHttpMessagesAsync(saleId, documentURI, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            public static DTOSale RequestDigitalSigningForSale(this IElbelioAPI operations, System.Guid id)
            {
                // Blocks on the async call without a token. Exceptions from a non-success status
                // surface directly, not wrapped.
                return operations.RequestDigitalSigningForSaleAsync(id).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSale> RequestDigitalSigningForSaleAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // customHeaders is null, so no extra headers are added. The response is released
                // after Body is read.
                using (var _result = await operations.RequestDigitalSigningForSaleWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned DTOSale is the deserialized body and remains valid after
                    // disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Queues the specified sale for electronic signing.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSale> RequestDigitalSigningForSaleWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Caller owns disposal of the returned response. CancellationToken.None makes this
                // blocking call uncancellable.
                return operations.RequestDigitalSigningForSaleWithHttpMessagesAsync(id, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            public static DTOSaleDetails RequestDigitalSigningForSaleV2(this IElbelioAPI operations, System.Guid id)
            {
                // Same flow as RequestDigitalSigningForSale, but the result type is DTOSaleDetails
                // instead of DTOSale.
                return operations.RequestDigitalSigningForSaleV2Async(id).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSaleDetails> RequestDigitalSigningForSaleV2Async(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The HTTP messages are disposed when the using block exits. Only the deserialized
                // DTOSaleDetails is kept.
                using (var _result = await operations.RequestDigitalSigningForSaleV2WithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Queues the specified sale for electronic signing - Version 2 using
            /// DTOSaleDetails.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSaleDetails> RequestDigitalSigningForSaleV2WithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The undisposed response is returned so headers stay readable, and the caller
                // must dispose it.
                return operations.RequestDigitalSigningForSaleV2WithHttpMessagesAsync(id, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationReason'>
            /// The reason for the cancellation action. When defined, will
            // cancel the current live contract and trigger a revoke operation
            // for live contracts.
            /// </param>
            public static DTOSale RevokeDigitalSigningForSale(this IElbelioAPI operations, System.Guid id, string cancellationReason = default(string))
            {
                // cancellationReason is forwarded unchanged, and its default is null. Per the
                // parameter docs, only a defined reason triggers cancelling the live contract.
                return operations.RevokeDigitalSigningForSaleAsync(id, cancellationReason).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationReason'>
            /// The reason for the cancellation action. When defined, will
            // cancel the current live contract and trigger a revoke operation
            // for live contracts.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSale> RevokeDigitalSigningForSaleAsync(this IElbelioAPI operations, System.Guid id, string cancellationReason = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // cancellationReason is forwarded as given, including null. The response is
                // disposed after Body is read.
                using (var _result = await operations.RevokeDigitalSigningForSaleWithHttpMessagesAsync(id, cancellationReason, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Queues the specified sale for revokation from electronic signing.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationReason'>
            /// The reason for the cancellation action. When defined, will
            // cancel the current live contract and trigger a revoke operation
            // for live contracts.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSale> RevokeDigitalSigningForSaleWithHttpMessages(this IElbelioAPI operations, System.Guid id, string cancellationReason = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking, uncancellable form that hands the undisposed response to the caller.
                return operations.RevokeDigitalSigningForSaleWithHttpMessagesAsync(id, cancellationReason, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationReason'>
            /// The reason for the cancellation action. When defined, will
            // cancel the current live contract and trigger a revoke operation
            // for live contracts.
            /// </param>
            public static DTOSaleDetails RevokeDigitalSigningForSaleV2(this IElbelioAPI operations, System.Guid id, string cancellationReason = default(string))
            {
                // Version 2 of revoke. It returns DTOSaleDetails and blocks without a cancellation
                // token.
                return operations.RevokeDigitalSigningForSaleV2Async(id, cancellationReason).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationReason'>
            /// The reason for the cancellation action. When defined, will
            // cancel the current live contract and trigger a revoke operation
            // for live contracts.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSaleDetails> RevokeDigitalSigningForSaleV2Async(this IElbelioAPI operations, System.Guid id, string cancellationReason = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Only the deserialized DTOSaleDetails survives disposal of the response.
                using (var _result = await operations.RevokeDigitalSigningForSaleV2WithHttpMessagesAsync(id, cancellationReason, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Queues the specified sale for revokation from electronic signing -
            /// Version 2 using DTOSaleDetails.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationReason'>
            /// The reason for the cancellation action. When defined, will
            // cancel the current live contract and trigger a revoke operation
            // for live contracts.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSaleDetails> RevokeDigitalSigningForSaleV2WithHttpMessages(this IElbelioAPI operations, System.Guid id, string cancellationReason = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response.
                return operations.RevokeDigitalSigningForSaleV2WithHttpMessagesAsync(id, cancellationReason, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            public static DTOSale UpdateDeliveryChecklist(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.IList<System.Guid?> body = default(System.Collections.Generic.IList<System.Guid?>))
            {
                // body defaults to null. Null is forwarded as-is, and the list may hold null
                // entries because its element type is Guid?.
                return operations.UpdateDeliveryChecklistAsync(id, body).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSale> UpdateDeliveryChecklistAsync(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.IList<System.Guid?> body = default(System.Collections.Generic.IList<System.Guid?>), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The checklist ids in body are passed through untouched. No filtering of null or
                // duplicate entries happens here.
                using (var _result = await operations.UpdateDeliveryChecklistWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Updates the delivery checklist for the specified sale.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSale> UpdateDeliveryChecklistWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.IList<System.Guid?> body = default(System.Collections.Generic.IList<System.Guid?>), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The response is returned undisposed for the caller to release.
                return operations.UpdateDeliveryChecklistWithHttpMessagesAsync(id, body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            public static DTOSaleDetails UpdateDeliveryChecklistV2(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.IList<System.Guid?> body = default(System.Collections.Generic.IList<System.Guid?>))
            {
                // Version 2 checklist update. It returns DTOSaleDetails and blocks the caller.
                return operations.UpdateDeliveryChecklistV2Async(id, body).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSaleDetails> UpdateDeliveryChecklistV2Async(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.IList<System.Guid?> body = default(System.Collections.Generic.IList<System.Guid?>), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Body is read before the using block disposes the HTTP messages.
                using (var _result = await operations.UpdateDeliveryChecklistV2WithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Updates the delivery checklist for the specified sale - Version 2
            /// using DTOSaleDetails.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSaleDetails> UpdateDeliveryChecklistV2WithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.IList<System.Guid?> body = default(System.Collections.Generic.IList<System.Guid?>), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Caller owns disposal. CancellationToken.None means the call cannot be cancelled.
                return operations.UpdateDeliveryChecklistV2WithHttpMessagesAsync(id, body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOSaleDetails Create(this IElbelioAPI operations, string saleRecordType = default(string))
            {
                // saleRecordType defaults to null. Per the docs, a null type yields the default
                // record type.
                return operations.CreateAsync(saleRecordType).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSaleDetails> CreateAsync(this IElbelioAPI operations, string saleRecordType = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // saleRecordType is forwarded unchanged, and no validation against the listed
                // types happens here.
                using (var _result = await operations.CreateWithHttpMessagesAsync(saleRecordType, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a new sale of a caller provided or the default type using
            /// DTOSaleDetails response.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleRecordType'>
            /// The predefined type of the record: trade, stock, livestock,
            // farminput
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSaleDetails> CreateWithHttpMessages(this IElbelioAPI operations, string saleRecordType = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The returned response must be disposed by the caller.
                return operations.CreateWithHttpMessagesAsync(saleRecordType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleRecordType'>
            /// The predefined type of the record: trade, stock, livestock,
            // farminput
            /// </param>
            /// <param name='body'>
            /// The DTOSale to detail the new sale or trade opportunity to add
            // to the users records.
            /// </param>
            public static DTOSaleDetails Insert(this IElbelioAPI operations, string saleRecordType = default(string), DTOSale body = default(DTOSale))
            {
                // Both saleRecordType and body default to null and are passed through unchanged.
                return operations.InsertAsync(saleRecordType, body).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleRecordType'>
            /// The predefined type of the record: trade, stock, livestock,
            // farminput
            /// </param>
            /// <param name='body'>
            /// The DTOSale to detail the new sale or trade opportunity to add
            // to the users records.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSaleDetails> InsertAsync(this IElbelioAPI operations, string saleRecordType = default(string), DTOSale body = default(DTOSale), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The DTOSaleDetails body is kept after the response is disposed.
                using (var _result = await operations.InsertWithHttpMessagesAsync(saleRecordType, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a new sale of a caller provided type using DTOSaleDetails
            /// response.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleRecordType'>
            /// The predefined type of the record: trade, stock, livestock,
            // farminput
            /// </param>
            /// <param name='body'>
            /// The DTOSale to detail the new sale or trade opportunity to add
            // to the users records.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSaleDetails> InsertWithHttpMessages(this IElbelioAPI operations, string saleRecordType = default(string), DTOSale body = default(DTOSale), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Blocking form that returns the undisposed response.
                return operations.InsertWithHttpMessagesAsync(saleRecordType, body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            public static DTOSaleDetails Update(this IElbelioAPI operations, System.Guid id, string saleRecordType = default(string), DTOVehicle body = default(DTOVehicle))
            {
                // Update takes a DTOVehicle rather than a DTOSale. body defaults to null and is
                // forwarded as-is.
                return operations.UpdateAsync(id, saleRecordType, body).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='saleRecordType'>
            /// The predefined type of the record: trade, stock, livestock,
            // farminput
            /// </param>
            /// <param name='body'>
            /// The full DTOVehicle of the vehicle being updated/brokered.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSaleDetails> UpdateAsync(this IElbelioAPI operations, System.Guid id, string saleRecordType = default(string), DTOVehicle body = default(DTOVehicle), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response is disposed once Body has been taken.
                using (var _result = await operations.UpdateWithHttpMessagesAsync(id, saleRecordType, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update an existing sale with a new DTOVehicle using DTOSaleDetails
            /// response.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The sale identifier
            /// </param>
            /// <param name='saleRecordType'>
            /// The predefined type of the record: trade, stock, livestock,
            // farminput
            /// </param>
            /// <param name='body'>
            /// The full DTOVehicle of the vehicle being updated/brokered.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSaleDetails> UpdateWithHttpMessages(this IElbelioAPI operations, System.Guid id, string saleRecordType = default(string), DTOVehicle body = default(DTOVehicle), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response.
                return operations.UpdateWithHttpMessagesAsync(id, saleRecordType, body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale's unique identifier.
            /// </param>
            public static DTOSaleDetails Load(this IElbelioAPI operations, System.Guid saleId)
            {
                // Blocks until the sale is loaded. No token is passed, so the call cannot be
                // cancelled.
                return operations.LoadAsync(saleId).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale's unique identifier.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSaleDetails> LoadAsync(this IElbelioAPI operations, System.Guid saleId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Only the deserialized DTOSaleDetails outlives the using block.
                using (var _result = await operations.LoadWithHttpMessagesAsync(saleId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Loads the specified sale using the operator polymorphic response
            // format (DTOSaleDetails).
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// The sale's unique identifier.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSaleDetails> LoadWithHttpMessages(this IElbelioAPI operations, System.Guid saleId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The undisposed response is returned, and disposal is the caller's job.
                return operations.LoadWithHttpMessagesAsync(saleId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Sale identifier assocuated with the processing request.
            /// </param>
            /// <param name='requestType'>
            /// The predefined type of the request: signrequest,
            // revokerequest, statusrequest
            /// </param>
            public static string QueueSigningRequestSend(this IElbelioAPI operations, System.Guid id, string requestType = default(string))
            {
                // requestType is forwarded unchanged, so the Send, Revoke and Check variants can
                // each be given any of the documented types.
                return operations.QueueSigningRequestSendAsync(id, requestType).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Sale identifier assocuated with the processing request.
            /// </param>
            /// <param name='requestType'>
            /// The predefined type of the request: signrequest,
            // revokerequest, statusrequest
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> QueueSigningRequestSendAsync(this IElbelioAPI operations, System.Guid id, string requestType = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The string result is taken from Body before disposal.
                using (var _result = await operations.QueueSigningRequestSendWithHttpMessagesAsync(id, requestType, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Routes request to the api queue service for send request processing.
            /// For example, sends out electronic signature
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Sale identifier assocuated with the processing request.
            /// </param>
            /// <param name='requestType'>
            /// The predefined type of the request: signrequest,
            // revokerequest, statusrequest
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<string> QueueSigningRequestSendWithHttpMessages(this IElbelioAPI operations, System.Guid id, string requestType = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller owns disposal of the returned response.
                return operations.QueueSigningRequestSendWithHttpMessagesAsync(id, requestType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Sale identifier assocuated with the processing request.
            /// </param>
            /// <param name='requestType'>
            /// The predefined type of the request: signrequest,
            // revokerequest, statusrequest
            /// </param>
            public static string QueueSigningRequestRevoke(this IElbelioAPI operations, System.Guid id, string requestType = default(string))
            {
                // The blocking Revoke queue call still forwards whatever requestType the caller
                // gives, including null.
                return operations.QueueSigningRequestRevokeAsync(id, requestType).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Sale identifier assocuated with the processing request.
            /// </param>
            /// <param name='requestType'>
            /// The predefined type of the request: signrequest,
            // revokerequest, statusrequest
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> QueueSigningRequestRevokeAsync(this IElbelioAPI operations, System.Guid id, string requestType = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Body is read before the response is disposed.
                using (var _result = await operations.QueueSigningRequestRevokeWithHttpMessagesAsync(id, requestType, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Routes request to the api queue service for revoke request
            /// processing. For example, removes the electronic signature.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Sale identifier assocuated with the processing request.
            /// </param>
            /// <param name='requestType'>
            /// The predefined type of the request: signrequest,
            // revokerequest, statusrequest
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<string> QueueSigningRequestRevokeWithHttpMessages(this IElbelioAPI operations, System.Guid id, string requestType = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Caller must dispose the returned response.
                return operations.QueueSigningRequestRevokeWithHttpMessagesAsync(id, requestType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Sale identifier assocuated with the processing request.
            /// </param>
            /// <param name='requestType'>
            /// The predefined type of the request: signrequest,
            // revokerequest, statusrequest
            /// </param>
            public static string QueueSigningRequestCheck(this IElbelioAPI operations, System.Guid id, string requestType = default(string))
            {
                // Blocking form of the status-check queue call, with no cancellation.
                return operations.QueueSigningRequestCheckAsync(id, requestType).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Sale identifier assocuated with the processing request.
            /// </param>
            /// <param name='requestType'>
            /// The predefined type of the request: signrequest,
            // revokerequest, statusrequest
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> QueueSigningRequestCheckAsync(this IElbelioAPI operations, System.Guid id, string requestType = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Only the string body is kept after disposal.
                using (var _result = await operations.QueueSigningRequestCheckWithHttpMessagesAsync(id, requestType, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Routes request to the api queue service for contract status check.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// Sale identifier assocuated with the processing request.
            /// </param>
            /// <param name='requestType'>
            /// The predefined type of the request: signrequest,
            // revokerequest, statusrequest
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<string> QueueSigningRequestCheckWithHttpMessages(this IElbelioAPI operations, System.Guid id, string requestType = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The returned response is left undisposed for the caller.
                return operations.QueueSigningRequestCheckWithHttpMessagesAsync(id, requestType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='taskTypeId'>
            /// The Task Type Identifier to filter the lookup on.
            /// </param>
            /// <param name='taskStatusId'>
            /// The TaskStatus Identifier to filter the lookup on.
            /// </param>
            /// <param name='query'>
            /// The query terms to filter the result on.
            /// </param>
            /// <param name='startDate'>
            /// The task created start date to filter the lookup on.
            /// </param>
            /// <param name='endDate'>
            /// The task created end date to filter the lookup on.
            /// </param>
            /// <param name='vehicleId'>
            /// The vehicle identifier to filter the lookup on.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier to filter the lookup on.
            /// </param>
            /// <param name='customerId'>
            /// The customer identifier to filter the lookup on.
            /// </param>
            /// <param name='assigneeId'>
            /// The assignee identifier to filter the lookup on.
            /// </param>
            public static DTOTaskResult SearchTasks(this IElbelioAPI operations, System.Guid? taskTypeId = default(System.Guid?), System.Guid? taskStatusId = default(System.Guid?), string query = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), System.Guid? vehicleId = default(System.Guid?), System.Guid? saleId = default(System.Guid?), System.Guid? customerId = default(System.Guid?), System.Guid? assigneeId = default(System.Guid?))
            {
                // Every filter is nullable and defaults to null. The nine arguments are forwarded
                // in the same positional order, so reordering parameters here would silently swap
                // filters of the same type.
                return operations.SearchTasksAsync(taskTypeId, taskStatusId, query, startDate, endDate, vehicleId, saleId, customerId, assigneeId).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='taskTypeId'>
            /// The Task Type Identifier to filter the lookup on.
            /// </param>
            /// <param name='taskStatusId'>
            /// The TaskStatus Identifier to filter the lookup on.
            /// </param>
            /// <param name='query'>
            /// The query terms to filter the result on.
            /// </param>
            /// <param name='startDate'>
            /// The task created start date to filter the lookup on.
            /// </param>
            /// <param name='endDate'>
            /// The task created end date to filter the lookup on.
            /// </param>
            /// <param name='vehicleId'>
            /// The vehicle identifier to filter the lookup on.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier to filter the lookup on.
            /// </param>
            /// <param name='customerId'>
            /// The customer identifier to filter the lookup on.
            /// </param>
            /// <param name='assigneeId'>
            /// The assignee identifier to filter the lookup on.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOTaskResult> SearchTasksAsync(this IElbelioAPI operations, System.Guid? taskTypeId = default(System.Guid?), System.Guid? taskStatusId = default(System.Guid?), string query = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), System.Guid? vehicleId = default(System.Guid?), System.Guid? saleId = default(System.Guid?), System.Guid? customerId = default(System.Guid?), System.Guid? assigneeId = default(System.Guid?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Arguments are positional, and several share the Guid? type. The order must match
                // the WithHttpMessagesAsync signature exactly, because a swap would still compile.
                using (var _result = await operations.SearchTasksWithHttpMessagesAsync(taskTypeId, taskStatusId, query, startDate, endDate, vehicleId, saleId, customerId, assigneeId, null, cancellationToken).ConfigureAwait(false))
                {
                    // The DTOTaskResult body remains usable after the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the collection of tasks for current dealer by TaskType and
            /// TaskStatus.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='taskTypeId'>
            /// The Task Type Identifier to filter the lookup on.
            /// </param>
            /// <param name='taskStatusId'>
            /// The TaskStatus Identifier to filter the lookup on.
            /// </param>
            /// <param name='query'>
            /// The query terms to filter the result on.
            /// </param>
            /// <param name='startDate'>
            /// The task created start date to filter the lookup on.
            /// </param>
            /// <param name='endDate'>
            /// The task created end date to filter the lookup on.
            /// </param>
            /// <param name='vehicleId'>
            /// The vehicle identifier to filter the lookup on.
            /// </param>
            /// <param name='saleId'>
            /// The sale identifier to filter the lookup on.
            /// </param>
            /// <param name='customerId'>
            /// The customer identifier to filter the lookup on.
            /// </param>
            /// <param name='assigneeId'>
            /// The assignee identifier to filter the lookup on.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOTaskResult> SearchTasksWithHttpMessages(this IElbelioAPI operations, System.Guid? taskTypeId = default(System.Guid?), System.Guid? taskStatusId = default(System.Guid?), string query = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), System.Guid? vehicleId = default(System.Guid?), System.Guid? saleId = default(System.Guid?), System.Guid? customerId = default(System.Guid?), System.Guid? assigneeId = default(System.Guid?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response. The positional order of the
                // filters must stay aligned with the async method.
                return operations.SearchTasksWithHttpMessagesAsync(taskTypeId, taskStatusId, query, startDate, endDate, vehicleId, saleId, customerId, assigneeId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOAttributeBool GetVehicleCheckTrainingStatus(this IElbelioAPI operations)
            {
                // Takes no arguments beyond operations. It blocks without a cancellation token.
                return operations.GetVehicleCheckTrainingStatusAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOAttributeBool> GetVehicleCheckTrainingStatusAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // null is passed for customHeaders, and the response is disposed after Body is
                // read.
                using (var _result = await operations.GetVehicleCheckTrainingStatusWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the Dealer's Vehicle Check Training Status attribute indicating
            /// the status.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOAttributeBool> GetVehicleCheckTrainingStatusWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The undisposed response is returned to the caller.
                return operations.GetVehicleCheckTrainingStatusWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// The training details for the adding the vehicle at the current
            // dealer
            /// </param>
            public static DTOAttributeBool ValidateVehicleCheckTrainingStatus(this IElbelioAPI operations, DTOVehicleCheckTraining body = default(DTOVehicleCheckTraining))
            {
                // body defaults to null and is forwarded unchanged.
                return operations.ValidateVehicleCheckTrainingStatusAsync(body).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// The training details for the adding the vehicle at the current
            // dealer
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOAttributeBool> ValidateVehicleCheckTrainingStatusAsync(this IElbelioAPI operations, DTOVehicleCheckTraining body = default(DTOVehicleCheckTraining), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Only the DTOAttributeBool body is kept after disposal.
                using (var _result = await operations.ValidateVehicleCheckTrainingStatusWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Resends the Vehicle Check Training Status for a current dealer on an
            /// existing AutoTrader advert and gets activation status.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// The training details for the adding the vehicle at the current
            // dealer
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOAttributeBool> ValidateVehicleCheckTrainingStatusWithHttpMessages(this IElbelioAPI operations, DTOVehicleCheckTraining body = default(DTOVehicleCheckTraining), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Caller owns disposal of the returned response.
                return operations.ValidateVehicleCheckTrainingStatusWithHttpMessagesAsync(body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<DTOVehicleCheckPrice> GetVehicleCheckPricing(this IElbelioAPI operations)
            {
                // Blocks until pricing is returned, with no cancellation.
                return operations.GetVehicleCheckPricingAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<DTOVehicleCheckPrice>> GetVehicleCheckPricingAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The list in Body survives disposal of the HTTP messages.
                using (var _result = await operations.GetVehicleCheckPricingWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the details on vehicle checks pricing based on a the current
            // dealers. If partial Elbelio customer's check pricing has not
            //been configured, the returned Elbelio defaults are being used.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<DTOVehicleCheckPrice>> GetVehicleCheckPricingWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response.
                return operations.GetVehicleCheckPricingWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// The number of records returned per page for paging
            // implementation. The ideal page size is between 5 and 25.
            /// </param>
            /// <param name='pageNumber'>
            /// The page number to retreive data from.
            /// </param>
            /// <param name='dateFrom'>
            /// The request start date.
            /// </param>
            /// <param name='dateTo'>
            /// The request end date.
            /// </param>
            /// <param name='plate'>
            /// Search criterial to filter by on license plate
            /// </param>
            /// <param name='vin'>
            /// Search criterial to filter on based on vin.
            /// </param>
            /// <param name='includeArchived'>
            /// Indicate whether to exclude or includes old records. Default is
            // False.
            /// </param>
            /// <param name='groupTransactions'>
            /// Indicate whether to group multiple checks per vehicle into the
            // most relevant record. This impacts paging. Default is False.
            /// </param>
            public static DTOVehicleCheckTransactions GetVehicleChecks(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), string plate = default(string), string vin = default(string), bool? includeArchived = default(bool?), bool? groupTransactions = default(bool?))
            {
                // All eight filters are nullable and default to null, and null values are
                // forwarded unchanged. pageSize and pageNumber are not range-checked here. The
                // arguments are positional, and dateFrom/dateTo and plate/vin share types, so
                // swapping them would still compile.
                return operations.GetVehicleChecksAsync(pageSize, pageNumber, dateFrom, dateTo, plate, vin, includeArchived, groupTransactions).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// The number of records returned per page for paging
            // implementation. The ideal page size is between 5 and 25.
            /// </param>
            /// <param name='pageNumber'>
            /// The page number to retreive data from.
            /// </param>
            /// <param name='dateFrom'>
            /// The request start date.
            /// </param>
            /// <param name='dateTo'>
            /// The request end date.
            /// </param>
            /// <param name='plate'>
            /// Search criterial to filter by on license plate
            /// </param>
            /// <param name='vin'>
            /// Search criterial to filter on based on vin.
            /// </param>
            /// <param name='includeArchived'>
            /// Indicate whether to exclude or includes old records. Default is
            // False.
            /// </param>
            /// <param name='groupTransactions'>
            /// Indicate whether to group multiple checks per vehicle into the
            // most relevant record. This impacts paging. Default is False.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOVehicleCheckTransactions> GetVehicleChecksAsync(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), string plate = default(string), string vin = default(string), bool? includeArchived = default(bool?), bool? groupTransactions = default(bool?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The positional order must match the WithHttpMessagesAsync signature, because the
                // same-typed pairs would otherwise be silently exchanged.
                using (var _result = await operations.GetVehicleChecksWithHttpMessagesAsync(pageSize, pageNumber, dateFrom, dateTo, plate, vin, includeArchived, groupTransactions, null, cancellationToken).ConfigureAwait(false))
                {
                    // The DTOVehicleCheckTransactions body stays valid after disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the Vehicle Check based on a vehicle check reference, if it
            /// exists for the Dealer. Add ability to filter on date ranges, plate,
            /// vin. this service shal couple offer pagination.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageSize'>
            /// The number of records returned per page for paging
            // implementation. The ideal page size is between 5 and 25.
            /// </param>
            /// <param name='pageNumber'>
            /// The page number to retreive data from.
            /// </param>
            /// <param name='dateFrom'>
            /// The request start date.
            /// </param>
            /// <param name='dateTo'>
            /// The request end date.
            /// </param>
            /// <param name='plate'>
            /// Search criterial to filter by on license plate
            /// </param>
            /// <param name='vin'>
            /// Search criterial to filter on based on vin.
            /// </param>
            /// <param name='includeArchived'>
            /// Indicate whether to exclude or includes old records. Default is
            // False.
            /// </param>
            /// <param name='groupTransactions'>
            /// Indicate whether to group multiple checks per vehicle into the
            // most relevant record. This impacts paging. Default is False.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOVehicleCheckTransactions> GetVehicleChecksWithHttpMessages(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), string plate = default(string), string vin = default(string), bool? includeArchived = default(bool?), bool? groupTransactions = default(bool?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response, and the argument order must stay
                // aligned with the async method.
                return operations.GetVehicleChecksWithHttpMessagesAsync(pageSize, pageNumber, dateFrom, dateTo, plate, vin, includeArchived, groupTransactions, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// The vehicle check transacion reference.
            /// </param>
            public static DTOVehicleCheckTransaction GetVehicleCheck(this IElbelioAPI operations, string reference)
            {
                // reference has no default, unlike the other string parameters, so callers must
                // supply it.
                return operations.GetVehicleCheckAsync(reference).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reference'>
            /// The vehicle check transacion reference.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOVehicleCheckTransaction> GetVehicleCheckAsync(this IElbelioAPI operations, string reference, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // reference is forwarded without a null check here.
                using (var _result = await operations.GetVehicleCheckWithHttpMessagesAsync(reference, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned transaction is the deserialized body and outlives the response.
                    return _result.Body;
                }
            }
    }
}
