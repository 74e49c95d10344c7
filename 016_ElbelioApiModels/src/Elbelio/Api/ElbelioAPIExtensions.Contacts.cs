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
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            public static DTOContacts GetContacts(this IElbelioAPI operations, int? pageNumber = 1, int? pageSize = 10)
            {
                // The defaults here are page 1 and 10 per page, unlike SearchContacts, whose
                // paging defaults to null. For example, GetContacts() asks for the first ten
                // contacts. Passing null explicitly sends no paging value at all.
                return operations.GetContactsAsync(pageNumber, pageSize).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOContacts> GetContactsAsync(this IElbelioAPI operations, int? pageNumber = 1, int? pageSize = 10, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the body has been read. The argument order,
                // pageNumber then pageSize, must match; both are int?, so a swap would still
                // compile.
                using (var _result = await operations.GetContactsWithHttpMessagesAsync(pageNumber, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOContacts> GetContactsWithHttpMessages(this IElbelioAPI operations, int? pageNumber = 1, int? pageSize = 10, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Paging defaults match GetContacts. The call cannot be cancelled, and the caller
                // must dispose the returned response.
                return operations.GetContactsWithHttpMessagesAsync(pageNumber, pageSize, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='searchText'>
            /// </param>
            /// <param name='contactType'>
            /// </param>
            /// <param name='contactClass'>
            /// </param>
            /// <param name='orderByIn'>
            /// </param>
            /// <param name='orderByDesc'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='filterByAccountOwnerId'>
            /// </param>
            /// <param name='dateFrom'>
            /// </param>
            /// <param name='dateTo'>
            /// </param>
            /// <param name='salesStatus'>
            /// </param>
            public static DTOContacts SearchContacts(this IElbelioAPI operations, string searchText = default(string), string contactType = default(string), string contactClass = default(string), string orderByIn = default(string), bool? orderByDesc = default(bool?), int? pageNumber = default(int?), int? pageSize = default(int?), bool? filterByAccountOwnerId = default(bool?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), string salesStatus = default(string))
            {
                // Eleven optional filters are passed by position to the async method. Several
                // neighbouring parameters share a type, so changing their order would compile and
                // silently mix up the filters. Every filter defaults to null, paging included.
                return operations.SearchContactsAsync(searchText, contactType, contactClass, orderByIn, orderByDesc, pageNumber, pageSize, filterByAccountOwnerId, dateFrom, dateTo, salesStatus).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='searchText'>
            /// </param>
            /// <param name='contactType'>
            /// </param>
            /// <param name='contactClass'>
            /// </param>
            /// <param name='orderByIn'>
            /// </param>
            /// <param name='orderByDesc'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='filterByAccountOwnerId'>
            /// </param>
            /// <param name='dateFrom'>
            /// </param>
            /// <param name='dateTo'>
            /// </param>
            /// <param name='salesStatus'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOContacts> SearchContactsAsync(this IElbelioAPI operations, string searchText = default(string), string contactType = default(string), string contactClass = default(string), string orderByIn = default(string), bool? orderByDesc = default(bool?), int? pageNumber = default(int?), int? pageSize = default(int?), bool? filterByAccountOwnerId = default(bool?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), string salesStatus = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The argument order must stay the same as the parameter list: the strings
                // searchText, contactType, contactClass and orderByIn; then the nullable values
                // orderByDesc, pageNumber, pageSize, filterByAccountOwnerId, dateFrom, dateTo;
                // then salesStatus.
                using (var _result = await operations.SearchContactsWithHttpMessagesAsync(searchText, contactType, contactClass, orderByIn, orderByDesc, pageNumber, pageSize, filterByAccountOwnerId, dateFrom, dateTo, salesStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is taken before the using block disposes the response.
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='searchText'>
            /// </param>
            /// <param name='contactType'>
            /// </param>
            /// <param name='contactClass'>
            /// </param>
            /// <param name='orderByIn'>
            /// </param>
            /// <param name='orderByDesc'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='filterByAccountOwnerId'>
            /// </param>
            /// <param name='dateFrom'>
            /// </param>
            /// <param name='dateTo'>
            /// </param>
            /// <param name='salesStatus'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOContacts> SearchContactsWithHttpMessages(this IElbelioAPI operations, string searchText = default(string), string contactType = default(string), string contactClass = default(string), string orderByIn = default(string), bool? orderByDesc = default(bool?), int? pageNumber = default(int?), int? pageSize = default(int?), bool? filterByAccountOwnerId = default(bool?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), string salesStatus = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The same positional order applies here, with the header dictionary placed just
                // before the token. The call cannot be cancelled, and the caller disposes the
                // response.
                return operations.SearchContactsWithHttpMessagesAsync(searchText, contactType, contactClass, orderByIn, orderByDesc, pageNumber, pageSize, filterByAccountOwnerId, dateFrom, dateTo, salesStatus, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactClass'>
            /// </param>
            /// <param name='contactType'>
            /// </param>
            /// <param name='salesStatus'>
            /// </param>
            /// <param name='filterByAccountOwnerId'>
            /// </param>
            public static IList<string> GetContactsIndex(this IElbelioAPI operations, string contactClass = default(string), string contactType = default(string), string salesStatus = default(string), bool? filterByAccountOwnerId = false)
            {
                // filterByAccountOwnerId defaults to false, not null, so a value is sent even when
                // the caller leaves it out. The parameter order here differs from SearchContacts:
                // contactClass comes before contactType.
                return operations.GetContactsIndexAsync(contactClass, contactType, salesStatus, filterByAccountOwnerId).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactClass'>
            /// </param>
            /// <param name='contactType'>
            /// </param>
            /// <param name='salesStatus'>
            /// </param>
            /// <param name='filterByAccountOwnerId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<string>> GetContactsIndexAsync(this IElbelioAPI operations, string contactClass = default(string), string contactType = default(string), string salesStatus = default(string), bool? filterByAccountOwnerId = false, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Three string parameters sit next to each other, so their order must match the
                // callee's exactly. The response is disposed after the list has been read.
                using (var _result = await operations.GetContactsIndexWithHttpMessagesAsync(contactClass, contactType, salesStatus, filterByAccountOwnerId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactClass'>
            /// </param>
            /// <param name='contactType'>
            /// </param>
            /// <param name='salesStatus'>
            /// </param>
            /// <param name='filterByAccountOwnerId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<IList<string>> GetContactsIndexWithHttpMessages(this IElbelioAPI operations, string contactClass = default(string), string contactType = default(string), string salesStatus = default(string), bool? filterByAccountOwnerId = false, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The default of false for filterByAccountOwnerId matches the other overloads. The
                // call blocks with no cancellation, and the caller must dispose the returned
                // response.
                return operations.GetContactsIndexWithHttpMessagesAsync(contactClass, contactType, salesStatus, filterByAccountOwnerId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactType'>
            /// </param>
            /// <param name='contactClass'>
            /// </param>
            public static DTOContact CreateContact(this IElbelioAPI operations, string contactType = default(string), string contactClass = default(string))
            {
                // Here contactType comes before contactClass, the reverse of GetContactsIndex.
                // Check the order whenever you change a call site.
                return operations.CreateContactAsync(contactType, contactClass).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactType'>
            /// </param>
            /// <param name='contactClass'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOContact> CreateContactAsync(this IElbelioAPI operations, string contactType = default(string), string contactClass = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Returns the contact the service builds. The response is disposed once that body
                // has been read.
                using (var _result = await operations.CreateContactWithHttpMessagesAsync(contactType, contactClass, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactType'>
            /// </param>
            /// <param name='contactClass'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOContact> CreateContactWithHttpMessages(this IElbelioAPI operations, string contactType = default(string), string contactClass = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Blocking call with CancellationToken.None; the caller owns the returned
                // response.
                return operations.CreateContactWithHttpMessagesAsync(contactType, contactClass, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DTOContact InsertContact(this IElbelioAPI operations, DTOContact body = default(DTOContact))
            {
                // body may be null; it is passed on without any check.
                return operations.InsertContactAsync(body).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOContact> InsertContactAsync(this IElbelioAPI operations, DTOContact body = default(DTOContact), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Returns the contact as the service stored it, not the object that was passed in.
                using (var _result = await operations.InsertContactWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<DTOContact> InsertContactWithHttpMessages(this IElbelioAPI operations, DTOContact body = default(DTOContact), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Cannot be cancelled, and the caller must dispose the returned response.
                return operations.InsertContactWithHttpMessagesAsync(body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            public static DTOContact GetContact(this IElbelioAPI operations, System.Guid id)
            {
                // id is a Guid value type, so it cannot be null. Guid.Empty is still passed
                // through unchanged.
                return operations.GetContactAsync(id).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOContact> GetContactAsync(this IElbelioAPI operations, System.Guid id, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the contact body has been read.
                using (var _result = await operations.GetContactWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOContact> GetContactWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Blocking call; the caller disposes the returned response.
                return operations.GetContactWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DTOContact UpdateContact(this IElbelioAPI operations, System.Guid id, DTOContact body = default(DTOContact))
            {
                // id selects which contact to update, and body holds the new data. A null body is
                // passed through unchanged.
                return operations.UpdateContactAsync(id, body).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOContact> UpdateContactAsync(this IElbelioAPI operations, System.Guid id, DTOContact body = default(DTOContact), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Argument order is id, then body. The response is disposed after the updated
                // contact has been read.
                using (var _result = await operations.UpdateContactWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOContact> UpdateContactWithHttpMessages(this IElbelioAPI operations, System.Guid id, DTOContact body = default(DTOContact), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Runs with CancellationToken.None, and the caller owns the returned response.
                return operations.UpdateContactWithHttpMessagesAsync(id, body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string GetContactValidationSetting(this IElbelioAPI operations)
            {
                // Returns the setting as a plain string, exactly as the service deserializes it.
                return operations.GetContactValidationSettingAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> GetContactValidationSettingAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the string body has been read.
                using (var _result = await operations.GetContactValidationSettingWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<string> GetContactValidationSettingWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Blocking call with no cancellation; the caller must dispose the returned
                // response.
                return operations.GetContactValidationSettingWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            public static IList<DTODocument> GetContactDocuments(this IElbelioAPI operations, System.Guid contactId)
            {
                // Blocks until the contact's document list arrives.
                return operations.GetContactDocumentsAsync(contactId).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<DTODocument>> GetContactDocumentsAsync(this IElbelioAPI operations, System.Guid contactId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the list has been read.
                using (var _result = await operations.GetContactDocumentsWithHttpMessagesAsync(contactId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<IList<DTODocument>> GetContactDocumentsWithHttpMessages(this IElbelioAPI operations, System.Guid contactId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Cannot be cancelled, and the caller must dispose the returned response.
                return operations.GetContactDocumentsWithHttpMessagesAsync(contactId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='documentURI'>
            /// </param>
            public static void GetContactDocument(this IElbelioAPI operations, System.Guid contactId, string documentURI = default(string))
            {
                // Returns nothing. The async method it blocks on disposes the response, so any
                // content the response carried cannot be read through this overload.
                operations.GetContactDocumentAsync(contactId, documentURI).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='documentURI'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task GetContactDocumentAsync(this IElbelioAPI operations, System.Guid contactId, string documentURI = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.GetContactDocumentWithHttpMessagesAsync(contactId, documentURI, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='documentURI'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse GetContactDocumentWithHttpMessages(this IElbelioAPI operations, System.Guid contactId, string documentURI = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // This is the only document call that keeps the raw response. The caller must
                // dispose it, and any content has to be read from it before disposal.
                return operations.GetContactDocumentWithHttpMessagesAsync(contactId, documentURI, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='documentURI'>
            /// </param>
            public static string GetContactDocumentUrl(this IElbelioAPI operations, System.Guid contactId, string documentURI = default(string))
            {
                // Returns a string result for the document, not the document's content.
                return operations.GetContactDocumentUrlAsync(contactId, documentURI).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='documentURI'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> GetContactDocumentUrlAsync(this IElbelioAPI operations, System.Guid contactId, string documentURI = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the string body has been read.
                using (var _result = await operations.GetContactDocumentUrlWithHttpMessagesAsync(contactId, documentURI, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='documentURI'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<string> GetContactDocumentUrlWithHttpMessages(this IElbelioAPI operations, System.Guid contactId, string documentURI = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Blocking call with CancellationToken.None; the caller owns the returned
                // response.
                return operations.GetContactDocumentUrlWithHttpMessagesAsync(contactId, documentURI, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            public static DTOSales GetContactSales(this IElbelioAPI operations, System.Guid contactId)
            {
                // Blocks until the contact's sales arrive.
                return operations.GetContactSalesAsync(contactId).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOSales> GetContactSalesAsync(this IElbelioAPI operations, System.Guid contactId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the sales body has been read.
                using (var _result = await operations.GetContactSalesWithHttpMessagesAsync(contactId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOSales> GetContactSalesWithHttpMessages(this IElbelioAPI operations, System.Guid contactId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Cannot be cancelled, and the caller must dispose the returned response.
                return operations.GetContactSalesWithHttpMessagesAsync(contactId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            public static DTOContactVehicles GetContactVehicles(this IElbelioAPI operations, System.Guid contactId)
            {
                // Blocks until the contact's vehicles arrive.
                return operations.GetContactVehiclesAsync(contactId).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='contactId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOContactVehicles> GetContactVehiclesAsync(this IElbelioAPI operations, System.Guid contactId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the vehicles body has been read.
                using (var _result = await operations.GetContactVehiclesWithHttpMessagesAsync(contactId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the deserialized body, which may be null if the response had no
                    // content.
                    return _result.Body;
                }
            }
    }
}
