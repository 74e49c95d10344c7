namespace Elbelio.Api
{
	using Models;
	using Microsoft.Rest;
	using Newtonsoft.Json;
	using System.Collections;
	using System.Collections.Generic;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Threading;
	using System.Threading.Tasks;

	/// <summary>
	/// Extension methods for ElbelioAPI.
	/// </summary>
	public static partial class ElbelioAPIExtensions
	{
			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOAccPurchaseOrders SearchPurchaseOrders(this IElbelioAPI operations, int? pageNumber = default(int?), int? pageSize = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), string purchaseOrderStatus = default(string), string purchaseOrderInvoicedStatus = default(string), System.Guid? vehicleId = default(System.Guid?), System.Guid? supplierId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), System.DateTime? actionDateFrom = default(System.DateTime?))
		{
			// Blocks the calling thread until the async call finishes. GetResult rethrows the
			// original exception rather than wrapping it in an AggregateException, so callers
			// catch the same types as with the async form.
			return operations.SearchPurchaseOrdersAsync(pageNumber, pageSize, orderBy, orderByDesc, searchText, purchaseOrderStatus, purchaseOrderInvoicedStatus, vehicleId, supplierId, dealershipId, dateFrom, dateTo, actionDateFrom).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOAccPurchaseOrders> SearchPurchaseOrdersAsync(this IElbelioAPI operations, int? pageNumber = default(int?), int? pageSize = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), string purchaseOrderStatus = default(string), string purchaseOrderInvoicedStatus = default(string), System.Guid? vehicleId = default(System.Guid?), System.Guid? supplierId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), System.DateTime? actionDateFrom = default(System.DateTime?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// ConfigureAwait(false) means this method resumes on any thread after the await, not
			// on the caller's captured context. The same pattern runs through every Async wrapper
			// in this class.
			using (var _result = await operations.SearchPurchaseOrdersWithHttpMessagesAsync(pageNumber, pageSize, orderBy, orderByDesc, searchText, purchaseOrderStatus, purchaseOrderInvoicedStatus, vehicleId, supplierId, dealershipId, dateFrom, dateTo, actionDateFrom, null, cancellationToken).ConfigureAwait(false))
			{
				// Body is read inside the using block, before the response is disposed. The
				// returned DTO is the already deserialized object, so it stays valid after
				// disposal.
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOAccPurchaseOrders> SearchPurchaseOrdersWithHttpMessages(this IElbelioAPI operations, int? pageNumber = default(int?), int? pageSize = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), string purchaseOrderStatus = default(string), string purchaseOrderInvoicedStatus = default(string), System.Guid? vehicleId = default(System.Guid?), System.Guid? supplierId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), System.DateTime? dateFrom = default(System.DateTime?), System.DateTime? dateTo = default(System.DateTime?), System.DateTime? actionDateFrom = default(System.DateTime?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The raw response is returned undisposed, so the caller owns it and must dispose it.
			// CancellationToken.None is passed, so this blocking call cannot be cancelled and runs
			// until the HTTP call completes or fails.
			return operations.SearchPurchaseOrdersWithHttpMessagesAsync(pageNumber, pageSize, orderBy, orderByDesc, searchText, purchaseOrderStatus, purchaseOrderInvoicedStatus, vehicleId, supplierId, dealershipId, dateFrom, dateTo, actionDateFrom, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOPurchaseOrder GetPurchaseOrder(this IElbelioAPI operations, System.Guid id)
		{
			// Blocking form of GetPurchaseOrderAsync. A failed request surfaces here as the
			// exception thrown by the async call.
			return operations.GetPurchaseOrderAsync(id).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOPurchaseOrder> GetPurchaseOrderAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Passing null for customHeaders sends no extra headers. Use the WithHttpMessages form
			// to add any.
			using (var _result = await operations.GetPurchaseOrderWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
			{
				// The response is disposed when the using block exits, so only the deserialized
				// body leaves this method.
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOPurchaseOrder> GetPurchaseOrderWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller receives an undisposed response holding the request and response
			// messages, and must dispose it.
			return operations.GetPurchaseOrderWithHttpMessagesAsync(id, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOPurchaseOrder UpdatePurchaseOrder(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOPurchaseOrder body = default(Elbelio.Api.Models.DTOPurchaseOrder))
		{
			// A null body is forwarded unchanged, because it is the parameter's default.
			return operations.UpdatePurchaseOrderAsync(id, body).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOPurchaseOrder> UpdatePurchaseOrderAsync(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOPurchaseOrder body = default(Elbelio.Api.Models.DTOPurchaseOrder), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Body is the update payload and id names the record. Both go through unchanged, and
			// the returned order is what the response body deserialized to.
			using (var _result = await operations.UpdatePurchaseOrderWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOPurchaseOrder> UpdatePurchaseOrderWithHttpMessages(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOPurchaseOrder body = default(Elbelio.Api.Models.DTOPurchaseOrder), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The raw form lets callers inspect status and headers of the update. The returned
			// response must be disposed by the caller.
			return operations.UpdatePurchaseOrderWithHttpMessagesAsync(id, body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static void GetPurchaseOrderPdf(this IElbelioAPI operations, System.Guid id)
		{
			// Returns nothing. The response, including any document content, is disposed inside
			// the async call, so this form only confirms the request succeeded.
			operations.GetPurchaseOrderPdfAsync(id).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task GetPurchaseOrderPdfAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			(await operations.GetPurchaseOrderPdfWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false)).Dispose();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse GetPurchaseOrderPdfWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// This is the only purchase order PDF form that hands back the response. Read the
			// document from its HTTP content before disposing it.
			return operations.GetPurchaseOrderPdfWithHttpMessagesAsync(id, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOAttributeString GetPurchaseOrderPdfUrl(this IElbelioAPI operations, System.Guid id)
		{
			// Returns a URL wrapper instead of the document itself, so no content stream needs
			// managing.
			return operations.GetPurchaseOrderPdfUrlAsync(id).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOAttributeString> GetPurchaseOrderPdfUrlAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The same dispose-after-reading-Body pattern as the other typed calls.
			using (var _result = await operations.GetPurchaseOrderPdfUrlWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOAttributeString> GetPurchaseOrderPdfUrlWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.GetPurchaseOrderPdfUrlWithHttpMessagesAsync(id, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOEmail GetPOEmailTemplate(this IElbelioAPI operations, System.Guid id)
		{
			// Fetches the email template for the given purchase order id. It is the same DTOEmail
			// type that EmailPurchaseOrderPdf takes as its body.
			return operations.GetPOEmailTemplateAsync(id).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOEmail> GetPOEmailTemplateAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The template is returned as the deserialized body. The response is disposed on exit.
			using (var _result = await operations.GetPOEmailTemplateWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOEmail> GetPOEmailTemplateWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.GetPOEmailTemplateWithHttpMessagesAsync(id, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOEmail EmailPurchaseOrderPdf(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOEmail body = default(Elbelio.Api.Models.DTOEmail))
		{
			// The body is a DTOEmail, for example one obtained from GetPOEmailTemplate and then
			// edited. The result is the DTOEmail the response deserialized to.
			return operations.EmailPurchaseOrderPdfAsync(id, body).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOEmail> EmailPurchaseOrderPdfAsync(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOEmail body = default(Elbelio.Api.Models.DTOEmail), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// Body may be null, because that is its default. It is forwarded unchanged.
			using (var _result = await operations.EmailPurchaseOrderPdfWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOEmail> EmailPurchaseOrderPdfWithHttpMessages(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOEmail body = default(Elbelio.Api.Models.DTOEmail), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response. It is not cancellable.
			return operations.EmailPurchaseOrderPdfWithHttpMessagesAsync(id, body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOPurchaseOrder CreatePurchaseOrder(this IElbelioAPI operations, System.Guid? vehicleId = default(System.Guid?))
		{
			// vehicleId is optional. When omitted it goes on as null.
			return operations.CreatePurchaseOrderAsync(vehicleId).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOPurchaseOrder> CreatePurchaseOrderAsync(this IElbelioAPI operations, System.Guid? vehicleId = default(System.Guid?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The created order is returned from the response body before the response is
			// disposed.
			using (var _result = await operations.CreatePurchaseOrderWithHttpMessagesAsync(vehicleId, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOPurchaseOrder> CreatePurchaseOrderWithHttpMessages(this IElbelioAPI operations, System.Guid? vehicleId = default(System.Guid?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.CreatePurchaseOrderWithHttpMessagesAsync(vehicleId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOPurchaseOrder InsertPurchaseOrder(this IElbelioAPI operations, Elbelio.Api.Models.DTOPurchaseOrder body = default(Elbelio.Api.Models.DTOPurchaseOrder))
		{
			// Unlike CreatePurchaseOrder, which takes only a vehicle id, this sends a full order
			// as the body.
			return operations.InsertPurchaseOrderAsync(body).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOPurchaseOrder> InsertPurchaseOrderAsync(this IElbelioAPI operations, Elbelio.Api.Models.DTOPurchaseOrder body = default(Elbelio.Api.Models.DTOPurchaseOrder), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The stored order returned in the response body is what comes back to the caller.
			using (var _result = await operations.InsertPurchaseOrderWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOPurchaseOrder> InsertPurchaseOrderWithHttpMessages(this IElbelioAPI operations, Elbelio.Api.Models.DTOPurchaseOrder body = default(Elbelio.Api.Models.DTOPurchaseOrder), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.InsertPurchaseOrderWithHttpMessagesAsync(body, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOSales GetSales(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10)
		{
			// The defaults are page 1 and size 10, and they are sent unless the caller passes
			// other values. Passing null explicitly overrides them with null.
			return operations.GetSalesAsync(pageNo, pageSize).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOSales> GetSalesAsync(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The same defaults apply to the async form. Keep all three GetSales forms in step if
			// they change.
			using (var _result = await operations.GetSalesWithHttpMessagesAsync(pageNo, pageSize, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOSales> GetSalesWithHttpMessages(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.GetSalesWithHttpMessagesAsync(pageNo, pageSize, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOSales SearchSales(this IElbelioAPI operations, string searchText = default(string), System.Guid? customerId = default(System.Guid?), System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string taxStatusEnum = default(string), string orderBy = default(string), bool? orderByDesc = default(bool?), int? pageNumber = default(int?), int? pageSize = default(int?))
		{
			// Paging parameters come last here but first in SearchPurchaseOrders. Callers that
			// pass arguments by position must follow each signature. Here, unlike GetSales, the
			// paging values default to null.
			return operations.SearchSalesAsync(searchText, customerId, salespersonId, dealershipId, saleStatusEnum, startDate, endDate, taxStatusEnum, orderBy, orderByDesc, pageNumber, pageSize).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOSales> SearchSalesAsync(this IElbelioAPI operations, string searchText = default(string), System.Guid? customerId = default(System.Guid?), System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string taxStatusEnum = default(string), string orderBy = default(string), bool? orderByDesc = default(bool?), int? pageNumber = default(int?), int? pageSize = default(int?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// All twelve filters are forwarded in order. Reordering parameters in one form without
			// the others would silently mismatch positional arguments.
			using (var _result = await operations.SearchSalesWithHttpMessagesAsync(searchText, customerId, salespersonId, dealershipId, saleStatusEnum, startDate, endDate, taxStatusEnum, orderBy, orderByDesc, pageNumber, pageSize, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOSales> SearchSalesWithHttpMessages(this IElbelioAPI operations, string searchText = default(string), System.Guid? customerId = default(System.Guid?), System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string taxStatusEnum = default(string), string orderBy = default(string), bool? orderByDesc = default(bool?), int? pageNumber = default(int?), int? pageSize = default(int?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.SearchSalesWithHttpMessagesAsync(searchText, customerId, salespersonId, dealershipId, saleStatusEnum, startDate, endDate, taxStatusEnum, orderBy, orderByDesc, pageNumber, pageSize, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static System.Collections.Generic.IList<string> GetSalesIndex(this IElbelioAPI operations, System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string))
		{
			// Returns a list of strings rather than DTOs. The filters are all optional.
			return operations.GetSalesIndexAsync(salespersonId, dealershipId, saleStatusEnum).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<string>> GetSalesIndexAsync(this IElbelioAPI operations, System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The list is the deserialized body. It is returned after the response is disposed.
			using (var _result = await operations.GetSalesIndexWithHttpMessagesAsync(salespersonId, dealershipId, saleStatusEnum, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<string>> GetSalesIndexWithHttpMessages(this IElbelioAPI operations, System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.GetSalesIndexWithHttpMessagesAsync(salespersonId, dealershipId, saleStatusEnum, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOSale GetQuote(this IElbelioAPI operations, System.Guid quoteId)
		{
			// Quotes are returned as DTOSale, the same type as sales.
			return operations.GetQuoteAsync(quoteId).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOSale> GetQuoteAsync(this IElbelioAPI operations, System.Guid quoteId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The same dispose-after-reading-Body pattern as the other typed calls.
			using (var _result = await operations.GetQuoteWithHttpMessagesAsync(quoteId, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOSale> GetQuoteWithHttpMessages(this IElbelioAPI operations, System.Guid quoteId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.GetQuoteWithHttpMessagesAsync(quoteId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static string SeedCache(this IElbelioAPI operations)
		{
			// Takes no arguments. The result is the response body as a plain string.
			return operations.SeedCacheAsync().GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<string> SeedCacheAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// No custom headers are sent. The string body is returned after the response is
			// disposed.
			using (var _result = await operations.SeedCacheWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<string> SeedCacheWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.SeedCacheWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static void GetQuotationPdf(this IElbelioAPI operations, System.Guid quoteId)
		{
			// Like GetPurchaseOrderPdf, this discards the response. Use the WithHttpMessages form
			// to read the quotation document.
			operations.GetQuotationPdfAsync(quoteId).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task GetQuotationPdfAsync(this IElbelioAPI operations, System.Guid quoteId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			(await operations.GetQuotationPdfWithHttpMessagesAsync(quoteId, null, cancellationToken).ConfigureAwait(false)).Dispose();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse GetQuotationPdfWithHttpMessages(this IElbelioAPI operations, System.Guid quoteId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The returned response carries the document content. The caller reads and then
			// disposes it.
			return operations.GetQuotationPdfWithHttpMessagesAsync(quoteId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOAttributeString GetQuotationPdfUrl(this IElbelioAPI operations, System.Guid quoteId)
		{
			// Returns a URL wrapper for the quotation document instead of its bytes.
			return operations.GetQuotationPdfUrlAsync(quoteId).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOAttributeString> GetQuotationPdfUrlAsync(this IElbelioAPI operations, System.Guid quoteId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The same dispose-after-reading-Body pattern as the other typed calls.
			using (var _result = await operations.GetQuotationPdfUrlWithHttpMessagesAsync(quoteId, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOAttributeString> GetQuotationPdfUrlWithHttpMessages(this IElbelioAPI operations, System.Guid quoteId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.GetQuotationPdfUrlWithHttpMessagesAsync(quoteId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static IList<DTOReportSpec> GetReportSpecs(this IElbelioAPI operations, string reportSpecType = default(string))
		{
			// reportSpecType is optional. When omitted it goes on as null.
			return operations.GetReportSpecsAsync(reportSpecType).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOReportSpec>> GetReportSpecsAsync(this IElbelioAPI operations, string reportSpecType = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The list is the deserialized body. It is returned after the response is disposed.
			using (var _result = await operations.GetReportSpecsWithHttpMessagesAsync(reportSpecType, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOReportSpec>> GetReportSpecsWithHttpMessages(this IElbelioAPI operations, string reportSpecType = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.GetReportSpecsWithHttpMessagesAsync(reportSpecType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOReportSpec GetReportSpec(this IElbelioAPI operations, System.Guid id)
		{
			// Fetches a single spec by id. GetReportSpecs returns a list filtered by type.
			return operations.GetReportSpecAsync(id).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOReportSpec> GetReportSpecAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The same dispose-after-reading-Body pattern as the other typed calls.
			using (var _result = await operations.GetReportSpecWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOReportSpec> GetReportSpecWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.GetReportSpecWithHttpMessagesAsync(id, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOReportManagerStockList GetManagerStockListJson(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?))
		{
			// dealershipId is optional. When omitted it goes on as null.
			return operations.GetManagerStockListJsonAsync(dealershipId).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOReportManagerStockList> GetManagerStockListJsonAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The stock list is the deserialized body, returned after the response is disposed.
			using (var _result = await operations.GetManagerStockListJsonWithHttpMessagesAsync(dealershipId, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOReportManagerStockList> GetManagerStockListJsonWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// The caller must dispose the returned response.
			return operations.GetManagerStockListJsonWithHttpMessagesAsync(dealershipId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static void GetManagerStockListPdf(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?))
		{
			// The response is disposed inside the async call, so no document reaches the caller
			// from this form.
			operations.GetManagerStockListPdfAsync(dealershipId).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task GetManagerStockListPdfAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			(await operations.GetManagerStockListPdfWithHttpMessagesAsync(dealershipId, null, cancellationToken).ConfigureAwait(false)).Dispose();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param name='customHeaders'>
		/// Headers that will be added to request.
		/// </param>
		public static Microsoft.Rest.HttpOperationResponse GetManagerStockListPdfWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
		{
			// Use this form to read the stock list document from the response content. Dispose the
			// response afterward.
			return operations.GetManagerStockListPdfWithHttpMessagesAsync(dealershipId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
		}

			/// <param='operations'>
			/// The operations group for this extension method.
			/// </param>
		public static DTOAttributeString GetManagerStockListUrl(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?))
		{
			// Returns a URL wrapper for the stock list document instead of its content.
			return operations.GetManagerStockListUrlAsync(dealershipId).GetAwaiter().GetResult();
		}

		/// <param='operations'>
		/// The operations group for this extension method.
		/// </param>
		/// <param='cancellationToken'>
		/// The cancellation token.
		/// </param>
		public static async System.Threading.Tasks.Task<Elbelio.Api.Models.DTOAttributeString> GetManagerStockListUrlAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The same dispose-after-reading-Body pattern as the other typed calls.
			using (var _result = await operations.GetManagerStockListUrlWithHttpMessagesAsync(dealershipId, null, cancellationToken).ConfigureAwait(false))
			{
				return _result.Body;
			}
		}

	}
}
