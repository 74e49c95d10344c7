using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Elbelio.Api.Models;

namespace Elbelio.Api
{
/// <summary>
/// Extension methods for ElbelioAPI.
/// </summary>
public static partial class ElbelioAPIExtensions
{
            /// <summary>
            /// Gets the stock list in user's default dealership returning a URL pointing to a
            /// pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships' or
            /// 'None'. If not set, returns results from user's default dealership.
            /// Does not return payment data.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeString> GetManagerStockListUrlWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), Dictionary<string, List<string>> customHeaders = null)
            {
                // The response is returned undisposed, so the caller owns it and must dispose it
                // once Body has been read. Passing CancellationToken.None means a blocking call
                // cannot be cancelled from here. GetResult rethrows a failure's own exception
                // rather than an AggregateException.
                return operations.GetManagerStockListUrlWithHttpMessagesAsync(dealershipId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the stock list in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships' or
            /// 'None'. If not set, returns results from user's default dealership.
            /// Does not return payment data.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            public static DTOReportSalespersonStockList GetSalepersonStockListJson(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?))
            {
                // This blocks the calling thread until the async form completes. GetResult
                // rethrows the original exception instead of wrapping it in an AggregateException.
                // Because no token is passed, the call cannot be cancelled.
                return operations.GetSalepersonStockListJsonAsync(dealershipId).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the stock list in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships' or
            /// 'None'. If not set, returns results from user's default dealership.
            /// Does not return payment data.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOReportSalespersonStockList> GetSalepersonStockListJsonAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // customHeaders is null here, so this form cannot add headers; the
                // WithHttpMessages form can. ConfigureAwait(false) keeps this continuation off the
                // caller's synchronization context, which matters when the blocking
                // GetSalepersonStockListJson waits on this task.
                using (var _result = await operations.GetSalepersonStockListJsonWithHttpMessagesAsync(dealershipId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before the using block disposes the response, and it is a
                    // separate object from the HTTP messages, so the returned report stays usable.
                    // The status code and headers are released at this point and are not available
                    // to the caller.
                    return _result.Body;
                }
            }
            /// <summary>
            /// Gets the stock list in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships' or
            /// 'None'. If not set, returns results from user's default dealership.
            /// Does not return payment data.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOReportSalespersonStockList> GetSalepersonStockListJsonWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller receives the HttpOperationResponse, including its request and
                // response messages, and must dispose it. Use this form when headers or status are
                // needed alongside the stock list, since the plain forms dispose the response
                // before returning.
                return operations.GetSalepersonStockListJsonWithHttpMessagesAsync(dealershipId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the stock list in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships' or
            /// 'None'. If not set, returns results from user's default dealership.
            /// Does not return payment data.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            public static void GetSalepersonStockListPdf(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?))
            {
                // This form returns nothing. The async call it waits on disposes the whole
                // response as soon as it arrives, so any PDF content is released unread. A caller
                // that needs the bytes must use GetSalepersonStockListPdfWithHttpMessages and
                // dispose that response itself. An exception from the request is rethrown here
                // directly, not wrapped in an AggregateException.
                operations.GetSalepersonStockListPdfAsync(dealershipId).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the stock list in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships' or
            /// 'None'. If not set, returns results from user's default dealership.
            /// Does not return payment data.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task GetSalepersonStockListPdfAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.GetSalepersonStockListPdfWithHttpMessagesAsync(dealershipId, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }
            /// <summary>
            /// Gets the stock list in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships' or
            /// 'None'. If not set, returns results from user's default dealership.
            /// Does not return payment data.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse GetSalepersonStockListPdfWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), Dictionary<string, List<string>> customHeaders = null)
            {
                // GetSalepersonStockListPdf disposes the response, but this form returns it
                // intact. It is therefore the blocking form through which the stock list PDF can
                // be read. The caller must dispose it after use.
                return operations.GetSalepersonStockListPdfWithHttpMessagesAsync(dealershipId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the stock list in user's default dealership returning a URL pointing to a
            /// pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships' or
            /// 'None'. If not set, returns results from user's default dealership.
            /// Does not return payment data.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            public static DTOAttributeString GetSalepersonStockListUrl(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?))
            {
                // This blocking wrapper returns only Body, because the async form has already
                // disposed the response by the time GetResult returns.
                return operations.GetSalepersonStockListUrlAsync(dealershipId).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the stock list in user's default dealership returning a URL pointing to a
            /// pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships' or
            /// 'None'. If not set, returns results from user's default dealership.
            /// Does not return payment data.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOAttributeString> GetSalepersonStockListUrlAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This has the same shape as the other data forms: no custom headers, the caller's
                // token passed on, and a continuation not tied to the captured context.
                using (var _result = await operations.GetSalepersonStockListUrlWithHttpMessagesAsync(dealershipId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returning from inside the using block disposes the response only after Body
                    // has been taken. The DTOAttributeString returned does not depend on the
                    // disposed response.
                    return _result.Body;
                }
            }
            /// <summary>
            /// Gets the stock list in user's default dealership returning a URL pointing to a
            /// pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships' or
            /// 'None'. If not set, returns results from user's default dealership.
            /// Does not return payment data.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeString> GetSalepersonStockListUrlWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), Dictionary<string, List<string>> customHeaders = null)
            {
                // The response is returned undisposed and is owned by the caller. Body is a
                // separate property from the HTTP messages, so the URL wrapper in it can still be
                // read after the caller disposes the response.
                return operations.GetSalepersonStockListUrlWithHttpMessagesAsync(dealershipId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets the Manager Sales Report in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in. If not set, returns results
            /// from all dealership.
            /// maximum date is tomorrow's date.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='lastMonth'>
            /// If true, navigates back 1 month from today
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in _DTOReportManagerSales.GetAvailableSaleTypeEnums_
            /// </param>
            public static DTOReportManagerSales GetManagerSalesReportJson(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), bool? lastMonth = default(bool?), string saleType = default(string))
            {
                // Omitted lastMonth and saleType stay null and are forwarded as null. The stated
                // default of All is not filled in by this method.
                return operations.GetManagerSalesReportJsonAsync(dealershipId, lastMonth, saleType).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets the Manager Sales Report in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in. If not set, returns results
            /// from all dealership.
            /// maximum date is tomorrow's date.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='lastMonth'>
            /// If true, navigates back 1 month from today
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in _DTOReportManagerSales.GetAvailableSaleTypeEnums_
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOReportManagerSales> GetManagerSalesReportJsonAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), bool? lastMonth = default(bool?), string saleType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // lastMonth and saleType are forwarded as given. Null is not turned into false or
                // into a sale type here.
                using (var _result = await operations.GetManagerSalesReportJsonWithHttpMessagesAsync(dealershipId, lastMonth, saleType, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is taken before disposal. The HTTP status and headers are released with
                    // the response and cannot be recovered by the caller.
                    return _result.Body;
                }
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets the Manager Sales Report in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in. If not set, returns results
            /// from all dealership.
            /// maximum date is tomorrow's date.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='lastMonth'>
            /// If true, navigates back 1 month from today
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in _DTOReportManagerSales.GetAvailableSaleTypeEnums_
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOReportManagerSales> GetManagerSalesReportJsonWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), bool? lastMonth = default(bool?), string saleType = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // customHeaders is passed straight through, and the other forms of this report
                // pass null for it. The response comes back undisposed and the caller is
                // responsible for disposing it.
                return operations.GetManagerSalesReportJsonWithHttpMessagesAsync(dealershipId, lastMonth, saleType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the Manager Sales Report in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in. If not set, returns results
            /// from all dealership.
            /// maximum date is tomorrow's date.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='lastMonth'>
            /// If true, navigates back 1 month from today
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in _DTOReportManagerSales.GetAvailableSaleTypeEnums_
            /// </param>
            public static void ManagersSalesReport(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), bool? lastMonth = default(bool?), string saleType = default(string))
            {
                // Like the other void report forms, this one throws the response away. The async
                // call disposes it before returning, so the caller gets neither the report content
                // nor the status. Use ManagersSalesReportWithHttpMessages when the response itself
                // is needed.
                operations.ManagersSalesReportAsync(dealershipId, lastMonth, saleType).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the Manager Sales Report in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in. If not set, returns results
            /// from all dealership.
            /// maximum date is tomorrow's date.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='lastMonth'>
            /// If true, navigates back 1 month from today
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in _DTOReportManagerSales.GetAvailableSaleTypeEnums_
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task ManagersSalesReportAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), bool? lastMonth = default(bool?), string saleType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.ManagersSalesReportWithHttpMessagesAsync(dealershipId, lastMonth, saleType, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }
            /// <summary>
            /// Gets the Manager Sales Report in user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in. If not set, returns results
            /// from all dealership.
            /// maximum date is tomorrow's date.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='lastMonth'>
            /// If true, navigates back 1 month from today
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in _DTOReportManagerSales.GetAvailableSaleTypeEnums_
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse ManagersSalesReportWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), bool? lastMonth = default(bool?), string saleType = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // This returns the report response without reading or releasing its content, and
                // the caller disposes it. ManagersSalesReport and ManagersSalesReportAsync dispose
                // the same kind of response internally, so this is the blocking form that gives
                // access to the report.
                return operations.ManagersSalesReportWithHttpMessagesAsync(dealershipId, lastMonth, saleType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the Manager Sales Report in user's default dealership returning a URL pointing to
            /// a pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in. Currently only accepts
            /// dealership id.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='lastMonth'>
            /// If true, navigates back 1 month from today
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in _DTOReportManagerSales.GetAvailableSaleTypeEnums_
            /// </param>
            public static DTOAttributeString ManagersSalesReportUrl(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), bool? lastMonth = default(bool?), string saleType = default(string))
            {
                // This blocks on ManagersSalesReportUrlAsync with the default token, so it cannot
                // be cancelled once started.
                return operations.ManagersSalesReportUrlAsync(dealershipId, lastMonth, saleType).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the Manager Sales Report in user's default dealership returning a URL pointing to
            /// a pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in. Currently only accepts
            /// dealership id.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='lastMonth'>
            /// If true, navigates back 1 month from today
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in _DTOReportManagerSales.GetAvailableSaleTypeEnums_
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOAttributeString> ManagersSalesReportUrlAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), bool? lastMonth = default(bool?), string saleType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // If the awaited call throws, for example on cancellation, no response is assigned
                // and the using block has nothing to dispose. The exception propagates to the
                // caller unchanged.
                using (var _result = await operations.ManagersSalesReportUrlWithHttpMessagesAsync(dealershipId, lastMonth, saleType, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read first, then the response is disposed as the block exits.
                    return _result.Body;
                }
            }
            /// <summary>
            /// Gets the Manager Sales Report in user's default dealership returning a URL pointing to
            /// a pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in. Currently only accepts
            /// dealership id.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='lastMonth'>
            /// If true, navigates back 1 month from today
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in _DTOReportManagerSales.GetAvailableSaleTypeEnums_
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeString> ManagersSalesReportUrlWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), bool? lastMonth = default(bool?), string saleType = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller owns the returned response and disposes it. lastMonth and saleType
                // reach the request exactly as given, and no default is substituted for null.
                return operations.ManagersSalesReportUrlWithHttpMessagesAsync(dealershipId, lastMonth, saleType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets the stocktake report returned as a JSON structure.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            public static DTOReportStocktake GetStocktakeReportJson(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?))
            {
                // This blocks until the stocktake request completes. Exceptions are rethrown
                // unwrapped.
                return operations.GetStocktakeReportJsonAsync(dealershipId).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets the stocktake report returned as a JSON structure.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOReportStocktake> GetStocktakeReportJsonAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This wrapper keeps no cache of its own. Each call invokes
                // GetStocktakeReportJsonWithHttpMessagesAsync exactly once, so the two-call
                // sequence described above means two separate requests.
                using (var _result = await operations.GetStocktakeReportJsonWithHttpMessagesAsync(dealershipId, null, cancellationToken).ConfigureAwait(false))
                {
                    // The stocktake DTO is taken from Body before the response is disposed.
                    return _result.Body;
                }
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets the stocktake report returned as a JSON structure.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOReportStocktake> GetStocktakeReportJsonWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), Dictionary<string, List<string>> customHeaders = null)
            {
                // This call is synchronous and cannot be cancelled, because CancellationToken.None
                // is passed and the thread blocks until the request finishes or throws. The
                // response is handed to the caller undisposed.
                return operations.GetStocktakeReportJsonWithHttpMessagesAsync(dealershipId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Generates and downloads a pdf version of the stocktake report.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            public static void StocktakeReport(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?))
            {
                // The stocktake PDF is requested and the response is disposed inside
                // StocktakeReportAsync, so nothing from it reaches the caller.
                // StocktakeReportWithHttpMessages is the form that hands the content over, leaving
                // disposal to the caller.
                operations.StocktakeReportAsync(dealershipId).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Generates and downloads a pdf version of the stocktake report.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task StocktakeReportAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.StocktakeReportWithHttpMessagesAsync(dealershipId, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }
            /// <summary>
            /// Generates and downloads a pdf version of the stocktake report.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse StocktakeReportWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), Dictionary<string, List<string>> customHeaders = null)
            {
                // The returned response carries the stocktake PDF and is not disposed here, so the
                // caller owns it. StocktakeReport and StocktakeReportAsync discard it instead.
                return operations.StocktakeReportWithHttpMessagesAsync(dealershipId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the stocktake report returning a URL pointing to a pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            public static DTOAttributeString StocktakeReportUrl(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?))
            {
                // This blocks on StocktakeReportUrlAsync and returns the URL wrapper only.
                return operations.StocktakeReportUrlAsync(dealershipId).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the stocktake report returning a URL pointing to a pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOAttributeString> StocktakeReportUrlAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent from this form, and the caller's token is forwarded
                // unchanged.
                using (var _result = await operations.StocktakeReportUrlWithHttpMessagesAsync(dealershipId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is returned after being read and is not affected by the disposal that
                    // follows.
                    return _result.Body;
                }
            }
            /// <summary>
            /// Gets the stocktake report returning a URL pointing to a pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeString> StocktakeReportUrlWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller owns the returned response and must dispose it. Body holds the URL
                // wrapper and can be taken before disposal.
                return operations.StocktakeReportUrlWithHttpMessagesAsync(dealershipId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets the manager's report returned as a JSON structure.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            ///  - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='dateRange'>
            /// Maximum is 30 days
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in API Next Steps.
            /// </param>
            public static DTOReportMoneyOutstanding GetMoneyOutstandingReportJson(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), string dateRange = default(string), string saleType = default(string))
            {
                // dateRange and saleType are both strings and are passed by position. Keep them in
                // this order when editing, because a swap would not show up as a compile error.
                return operations.GetMoneyOutstandingReportJsonAsync(dealershipId, dateRange, saleType).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets the manager's report returned as a JSON structure.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            ///  - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='dateRange'>
            /// Maximum is 30 days
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in API Next Steps.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOReportMoneyOutstanding> GetMoneyOutstandingReportJsonAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), string dateRange = default(string), string saleType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The arguments must arrive in the order dealershipId, dateRange, saleType to
                // match the called method. dateRange and saleType are both strings, so swapping
                // them compiles and sends each value under the other's name.
                using (var _result = await operations.GetMoneyOutstandingReportJsonWithHttpMessagesAsync(dealershipId, dateRange, saleType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The report DTO is returned after Body has been read. The response is
                    // disposed on the way out even though its status is not inspected here.
                    return _result.Body;
                }
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets the manager's report returned as a JSON structure.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            ///  - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='dateRange'>
            /// Maximum is 30 days
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in API Next Steps.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOReportMoneyOutstanding> GetMoneyOutstandingReportJsonWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), string dateRange = default(string), string saleType = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // dateRange is forwarded as a string without parsing, so this method does not
                // enforce the 30-day limit stated above. The response is returned undisposed for
                // the caller to dispose.
                return operations.GetMoneyOutstandingReportJsonWithHttpMessagesAsync(dealershipId, dateRange, saleType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Generates and downloads a pdf version of the money outstanding report.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            ///  - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='dateRange'>
            /// Maximum is 30 days
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in API Next Steps.
            /// </param>
            public static void GetMoneyOutstandingReportPdf(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), string dateRange = default(string), string saleType = default(string))
            {
                // Once this returns, only the effect of having made the request remains. The
                // response, and with it the PDF, is disposed inside
                // GetMoneyOutstandingReportPdfAsync. dateRange and saleType are forwarded as
                // given, so this method does not check the 30-day maximum on dateRange.
                operations.GetMoneyOutstandingReportPdfAsync(dealershipId, dateRange, saleType).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Generates and downloads a pdf version of the money outstanding report.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            ///  - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='dateRange'>
            /// Maximum is 30 days
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in API Next Steps.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task GetMoneyOutstandingReportPdfAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), string dateRange = default(string), string saleType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.GetMoneyOutstandingReportPdfWithHttpMessagesAsync(dealershipId, dateRange, saleType, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }
            /// <summary>
            /// Generates and downloads a pdf version of the money outstanding report.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            ///  - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='dateRange'>
            /// Maximum is 30 days
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in API Next Steps.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse GetMoneyOutstandingReportPdfWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), string dateRange = default(string), string saleType = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // The PDF response is returned undisposed and the caller owns it. Use this
                // blocking form when the money outstanding PDF content is needed, since
                // GetMoneyOutstandingReportPdf disposes the response.
                return operations.GetMoneyOutstandingReportPdfWithHttpMessagesAsync(dealershipId, dateRange, saleType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the money outstanding report returning a URL pointing to a pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            ///  - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='dateRange'>
            /// Maximum is 30 days
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in API Next Steps.
            /// </param>
            public static DTOAttributeString GenerateMoneyOutstandingReportUrl(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), string dateRange = default(string), string saleType = default(string))
            {
                // dateRange and saleType are both strings passed by position, so their order here
                // must match GenerateMoneyOutstandingReportUrlAsync.
                return operations.GenerateMoneyOutstandingReportUrlAsync(dealershipId, dateRange, saleType).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets the money outstanding report returning a URL pointing to a pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            ///  - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='dateRange'>
            /// Maximum is 30 days
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in API Next Steps.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOAttributeString> GenerateMoneyOutstandingReportUrlAsync(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), string dateRange = default(string), string saleType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This form sends no custom headers and passes the three filters by position in
                // the same order as the blocking form.
                using (var _result = await operations.GenerateMoneyOutstandingReportUrlWithHttpMessagesAsync(dealershipId, dateRange, saleType, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is taken before the using block releases the response.
                    return _result.Body;
                }
            }
            /// <summary>
            /// Gets the money outstanding report returning a URL pointing to a pre-signed S3 document.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            ///  - dealershipId indicates which dealership to search in, or 'Show all dealerships'.
            /// To get a single dealership only, run this command twice, which will cache the output
            /// first with the 'All Dealerships'.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='dateRange'>
            /// Maximum is 30 days
            /// </param>
            /// <param name='saleType'>
            /// Defaults to All. Refers to the SaleType.Enum, except All.
            /// Available values can be found in API Next Steps.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeString> GenerateMoneyOutstandingReportUrlWithHttpMessages(this IElbelioAPI operations, System.Guid? dealershipId = default(System.Guid?), string dateRange = default(string), string saleType = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller owns the returned response and must dispose it. The filters go out as
                // dealershipId, dateRange, saleType. Because the last two share the string type,
                // their order is checked only by reading.
                return operations.GenerateMoneyOutstandingReportUrlWithHttpMessagesAsync(dealershipId, dateRange, saleType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `ObjectResults`.
            /// 
            /// Retrieves a pdf of the report.
            /// </summary>
            /// <remarks>
            /// Use Order Based Report Helper methods for an easy way to retrieve valid input values.
            /// __Report Types:__ `Sale|Order|Stocktake|ManagerSales|Performance|MySales|StaffSales|StockReport|MoneyOutstanding|VRT`
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reportType'>
            /// String version of the SystemObjectType.Enum.
            /// </param>
            /// <param name='objectId'>
            /// </param>
            public static void GetReportPdf(this IElbelioAPI operations, string reportType, System.Guid objectId)
            {
                // reportType is forwarded as a free string. Nothing here checks it against the
                // listed report types, so a misspelt value fails only once the request is made.
                // The response is disposed inside GetReportPdfAsync, so this form does not return
                // the PDF.
                operations.GetReportPdfAsync(reportType, objectId).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `ObjectResults`.
            /// 
            /// Retrieves a pdf of the report.
            /// </summary>
            /// <remarks>
            /// Use Order Based Report Helper methods for an easy way to retrieve valid input values.
            /// __Report Types:__ `Sale|Order|Stocktake|ManagerSales|Performance|MySales|StaffSales|StockReport|MoneyOutstanding|VRT`
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reportType'>
            /// String version of the SystemObjectType.Enum.
            /// </param>
            /// <param name='objectId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task GetReportPdfAsync(this IElbelioAPI operations, string reportType, System.Guid objectId, CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.GetReportPdfWithHttpMessagesAsync(reportType, objectId, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `ObjectResults`.
            /// 
            /// Retrieves a pdf of the report.
            /// </summary>
            /// <remarks>
            /// Use Order Based Report Helper methods for an easy way to retrieve valid input values.
            /// __Report Types:__ `Sale|Order|Stocktake|ManagerSales|Performance|MySales|StaffSales|StockReport|MoneyOutstanding|VRT`
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reportType'>
            /// String version of the SystemObjectType.Enum.
            /// </param>
            /// <param name='objectId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse GetReportPdfWithHttpMessages(this IElbelioAPI operations, string reportType, System.Guid objectId, Dictionary<string, List<string>> customHeaders = null)
            {
                // reportType and objectId have no defaults and must both be supplied. The returned
                // response holds the report PDF, is owned by the caller and must be disposed.
                return operations.GetReportPdfWithHttpMessagesAsync(reportType, objectId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `ObjectResults`.
            /// 
            /// Returns a URL pointing to the pre-signed report PDF document.
            /// </summary>
            /// <remarks>
            /// Use Order Based Report Helper methods for an easy way to retrieve valid input values.
            /// __Report Types:__ `Sale|Order|Stocktake|ManagerSales|Performance|MySales|StaffSales|StockReport|MoneyOutstanding|VRT`
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reportType'>
            /// String version of the SystemObjectType.Enum.
            /// </param>
            /// <param name='objectId'>
            /// </param>
            public static DTOAttributeString GetReportUrl(this IElbelioAPI operations, string reportType, System.Guid objectId)
            {
                // This blocks until the URL request completes. reportType is forwarded without a
                // check.
                return operations.GetReportUrlAsync(reportType, objectId).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `ObjectResults`.
            /// 
            /// Returns a URL pointing to the pre-signed report PDF document.
            /// </summary>
            /// <remarks>
            /// Use Order Based Report Helper methods for an easy way to retrieve valid input values.
            /// __Report Types:__ `Sale|Order|Stocktake|ManagerSales|Performance|MySales|StaffSales|StockReport|MoneyOutstanding|VRT`
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reportType'>
            /// String version of the SystemObjectType.Enum.
            /// </param>
            /// <param name='objectId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOAttributeString> GetReportUrlAsync(this IElbelioAPI operations, string reportType, System.Guid objectId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // objectId is a value Guid and reportType a string, and neither is checked before
                // the request is made.
                using (var _result = await operations.GetReportUrlWithHttpMessagesAsync(reportType, objectId, null, cancellationToken).ConfigureAwait(false))
                {
                    // The URL wrapper is read from Body before disposal.
                    return _result.Body;
                }
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `ObjectResults`.
            /// 
            /// Returns a URL pointing to the pre-signed report PDF document.
            /// </summary>
            /// <remarks>
            /// Use Order Based Report Helper methods for an easy way to retrieve valid input values.
            /// __Report Types:__ `Sale|Order|Stocktake|ManagerSales|Performance|MySales|StaffSales|StockReport|MoneyOutstanding|VRT`
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='reportType'>
            /// String version of the SystemObjectType.Enum.
            /// </param>
            /// <param name='objectId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeString> GetReportUrlWithHttpMessages(this IElbelioAPI operations, string reportType, System.Guid objectId, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller owns and disposes the response. reportType is not checked here
                // against the listed report types; it is sent as given.
                return operations.GetReportUrlWithHttpMessagesAsync(reportType, objectId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets a paged JSON list of undelievered sales in user's default dealer.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - pageNumber 
            /// - pageSize 
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNo'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            public static DTOSales GetSales1(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10)
            {
                // pageNo and pageSize take the values 1 and 10 only when the arguments are
                // omitted. An explicit null is forwarded unchanged and is not replaced by those
                // defaults. For example, GetSales1(ops) asks for page 1 with 10 items and
                // GetSales1(ops, 3) asks for page 3 with 10 items. GetSales1(ops, null, null)
                // sends neither default.
                return operations.GetSales1Async(pageNo, pageSize).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets a paged JSON list of undelievered sales in user's default dealer.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - pageNumber 
            /// - pageSize 
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNo'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSales> GetSales1Async(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The 1 and 10 defaults are repeated on this signature, so calling the async form
                // directly with no paging arguments gives the same request as the blocking form. A
                // change to the defaults has to be made on all three GetSales1 signatures, or the
                // forms will start sending different pages.
                using (var _result = await operations.GetSales1WithHttpMessagesAsync(pageNo, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    // The paged sales DTO is read from Body before the response is disposed.
                    return _result.Body;
                }
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets a paged JSON list of undelievered sales in user's default dealer.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - pageNumber 
            /// - pageSize 
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNo'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOSales> GetSales1WithHttpMessages(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10, Dictionary<string, List<string>> customHeaders = null)
            {
                // Ownership of the returned response passes to the caller, who must dispose it.
                // The same 1 and 10 paging defaults apply here as on the other two GetSales1
                // forms, and explicit nulls are again passed through as null.
                return operations.GetSales1WithHttpMessagesAsync(pageNo, pageSize, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Returns a paged list of sales found in the user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - customerId
            /// - salespersonId
            /// - dealershipId
            /// - saleStatusEnum
            /// - paymentStatus
            /// - startDate
            /// - endDate
            /// - taxStatusEnum
            /// - orderBy
            /// - orderByDesc
            /// - pageNumber
            /// - pageSize
            /// Every valid sale status enum value can be found on the __Sale Status Enum Options__
            /// endpoints.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='searchText'>
            /// </param>
            /// <param name='customerId'>
            /// </param>
            /// <param name='salespersonId'>
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='saleStatusEnum'>
            /// </param>
            /// <param name='startDate'>
            /// </param>
            /// <param name='endDate'>
            /// </param>
            /// <param name='taxStatusEnum'>
            /// </param>
            /// <param name='orderBy'>
            /// </param>
            /// <param name='orderByDesc'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            public static DTOSales SearchSales1(this IElbelioAPI operations, string searchText = default(string), System.Guid? customerId = default(System.Guid?), System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string taxStatusEnum = default(string), string orderBy = default(string), bool? orderByDesc = default(bool?), int? pageNumber = default(int?), int? pageSize = default(int?))
            {
                // The twelve filters are forwarded by position, so their order here must match the
                // parameter order of SearchSales1Async exactly. Several neighbours share a type:
                // three Guid? ids, two DateTime? dates, and the strings saleStatusEnum,
                // taxStatusEnum and orderBy. Swapping two of them still compiles and quietly sends
                // a value under the wrong filter name.
                return operations.SearchSales1Async(searchText, customerId, salespersonId, dealershipId, saleStatusEnum, startDate, endDate, taxStatusEnum, orderBy, orderByDesc, pageNumber, pageSize).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Returns a paged list of sales found in the user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - customerId
            /// - salespersonId
            /// - dealershipId
            /// - saleStatusEnum
            /// - paymentStatus
            /// - startDate
            /// - endDate
            /// - taxStatusEnum
            /// - orderBy
            /// - orderByDesc
            /// - pageNumber
            /// - pageSize
            /// Every valid sale status enum value can be found on the __Sale Status Enum Options__
            /// endpoints.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='searchText'>
            /// </param>
            /// <param name='customerId'>
            /// </param>
            /// <param name='salespersonId'>
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='saleStatusEnum'>
            /// </param>
            /// <param name='startDate'>
            /// </param>
            /// <param name='endDate'>
            /// </param>
            /// <param name='taxStatusEnum'>
            /// </param>
            /// <param name='orderBy'>
            /// </param>
            /// <param name='orderByDesc'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSales> SearchSales1Async(this IElbelioAPI operations, string searchText = default(string), System.Guid? customerId = default(System.Guid?), System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string taxStatusEnum = default(string), string orderBy = default(string), bool? orderByDesc = default(bool?), int? pageNumber = default(int?), int? pageSize = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The same positional forwarding as the blocking form, with null for customHeaders
                // and the caller's token appended last. A parameter added to
                // SearchSales1WithHttpMessagesAsync must go into the same slot here as well. The
                // compiler will not catch a Guid? or string argument that lands one place off.
                using (var _result = await operations.SearchSales1WithHttpMessagesAsync(searchText, customerId, salespersonId, dealershipId, saleStatusEnum, startDate, endDate, taxStatusEnum, orderBy, orderByDesc, pageNumber, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only Body leaves this method. Paging metadata is available to the caller
                    // only if it is part of the DTO itself.
                    return _result.Body;
                }
            }
            /// <summary>
            /// Returns a paged list of sales found in the user's default dealership.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - customerId
            /// - salespersonId
            /// - dealershipId
            /// - saleStatusEnum
            /// - paymentStatus
            /// - startDate
            /// - endDate
            /// - taxStatusEnum
            /// - orderBy
            /// - orderByDesc
            /// - pageNumber
            /// - pageSize
            /// Every valid sale status enum value can be found on the __Sale Status Enum Options__
            /// endpoints.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='searchText'>
            /// </param>
            /// <param name='customerId'>
            /// </param>
            /// <param name='salespersonId'>
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='saleStatusEnum'>
            /// </param>
            /// <param name='startDate'>
            /// </param>
            /// <param name='endDate'>
            /// </param>
            /// <param name='taxStatusEnum'>
            /// </param>
            /// <param name='orderBy'>
            /// </param>
            /// <param name='orderByDesc'>
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='pageSize'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOSales> SearchSales1WithHttpMessages(this IElbelioAPI operations, string searchText = default(string), System.Guid? customerId = default(System.Guid?), System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), string taxStatusEnum = default(string), string orderBy = default(string), bool? orderByDesc = default(bool?), int? pageNumber = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // The arguments are forwarded by position again, so this list must stay in step
                // with SearchSales1WithHttpMessagesAsync. Unlike the two wrappers above, this form
                // does not dispose the response. It hands the response to the caller, who owns it
                // and must dispose it after reading Body, headers or status.
                return operations.SearchSales1WithHttpMessagesAsync(searchText, customerId, salespersonId, dealershipId, saleStatusEnum, startDate, endDate, taxStatusEnum, orderBy, orderByDesc, pageNumber, pageSize, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets an indexed list of sale ids.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - customerId
            /// - salespersonId
            /// - dealershipId
            /// - saleStatusEnum
            /// - paymentStatus
            /// - startDate
            /// - endDate
            /// - taxStatusEnum
            /// - orderBy
            /// - orderByDesc
            /// - pageNumber
            /// - pageSize
            /// Every valid sale status enum value can be found on the __Sale Status Enum Options__
            /// endpoints.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='salespersonId'>
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='saleStatusEnum'>
            /// </param>
            public static IList<string> GetSalesIndex1(this IElbelioAPI operations, System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string))
            {
                // This blocks and returns the id list taken from Body. The response has already
                // been disposed.
                return operations.GetSalesIndex1Async(salespersonId, dealershipId, saleStatusEnum).GetAwaiter().GetResult();
            }
            /// <summary>
            /// Gets an indexed list of sale ids.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - customerId
            /// - salespersonId
            /// - dealershipId
            /// - saleStatusEnum
            /// - paymentStatus
            /// - startDate
            /// - endDate
            /// - taxStatusEnum
            /// - orderBy
            /// - orderByDesc
            /// - pageNumber
            /// - pageSize
            /// Every valid sale status enum value can be found on the __Sale Status Enum Options__
            /// endpoints.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='salespersonId'>
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='saleStatusEnum'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<string>> GetSalesIndex1Async(this IElbelioAPI operations, System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only three filters reach this call. salespersonId and dealershipId are both
                // Guid?, so their order here must match GetSalesIndex1WithHttpMessagesAsync or the
                // two ids are silently exchanged.
                using (var _result = await operations.GetSalesIndex1WithHttpMessagesAsync(salespersonId, dealershipId, saleStatusEnum, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list of id strings is taken from Body before disposal and returned as
                    // the same IList instance.
                    return _result.Body;
                }
            }
            /// <summary>
            /// Gets an indexed list of sale ids.
            /// </summary>
            /// <remarks>
            /// Optional Parameters:
            /// - customerId
            /// - salespersonId
            /// - dealershipId
            /// - saleStatusEnum
            /// - paymentStatus
            /// - startDate
            /// - endDate
            /// - taxStatusEnum
            /// - orderBy
            /// - orderByDesc
            /// - pageNumber
            /// - pageSize
            /// Every valid sale status enum value can be found on the __Sale Status Enum Options__
            /// endpoints.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='salespersonId'>
            /// </param>
            /// <param name='dealershipId'>
            /// </param>
            /// <param name='saleStatusEnum'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<string>> GetSalesIndex1WithHttpMessages(this IElbelioAPI operations, System.Guid? salespersonId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), string saleStatusEnum = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // The returned response is left to the caller to dispose. Its Body is the list of
                // id strings.
                return operations.GetSalesIndex1WithHttpMessagesAsync(salespersonId, dealershipId, saleStatusEnum, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets a sale.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// </param>
            public static DTOSale GetSale(this IElbelioAPI operations, System.Guid saleId)
            {
                // This blocks on GetSaleAsync. The request cannot be cancelled from this form.
                return operations.GetSaleAsync(saleId).GetAwaiter().GetResult();
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets a sale.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOSale> GetSaleAsync(this IElbelioAPI operations, System.Guid saleId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // saleId is required and is forwarded unchanged with no custom headers.
                using (var _result = await operations.GetSaleWithHttpMessagesAsync(saleId, null, cancellationToken).ConfigureAwait(false))
                {
                    // The sale DTO is read from Body before the response is disposed.
                    return _result.Body;
                }
            }
            /// <summary>
            /// **⚠️ Compatibility Note:** JSON property has changed from `payload` to
            /// `DealershipResults`.
            /// 
            /// Gets a sale.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='saleId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOSale> GetSaleWithHttpMessages(this IElbelioAPI operations, System.Guid saleId, Dictionary<string, List<string>> customHeaders = null)
            {
                // saleId is a non-nullable Guid with no default. The response is returned
                // undisposed and owned by the caller.
                return operations.GetSaleWithHttpMessagesAsync(saleId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string SeedCache1(this IElbelioAPI operations)
            {
                // This blocks and returns only the string Body of the seed request.
                return operations.SeedCache1Async().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> SeedCache1Async(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the token and a null header set are passed to the seed request.
                using (var _result = await operations.SeedCache1WithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The string Body is returned as is. Strings are immutable, so disposing the
                    // response cannot change it.
                    return _result.Body;
                }
            }
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<string> SeedCache1WithHttpMessages(this IElbelioAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // Only custom headers can be supplied. The response, whose Body is a string, is
                // returned undisposed and must be disposed by the caller.
                return operations.SeedCache1WithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    /// <summary>
    /// Downloads the VOSA pdf document.
    /// </summary>
    /// <remarks>
    /// Optional Parameters:
    /// - saleId
    /// </remarks>
    /// <param name='operations'>
    /// The operations group for this extension method.
    /// </param>
    /// <param name='saleId'>
    /// </param>
    public static void GetVosaPdf(this IElbelioAPI operations, System.Guid saleId)
    {
        // saleId is a non-nullable Guid with no default, so every call must supply it. The
        // response is disposed inside GetVosaPdfAsync, so the document is not returned.
        // GetVosaPdfWithHttpMessages gives access to it instead.
        operations.GetVosaPdfAsync(saleId).GetAwaiter().GetResult();
    }
    /// <summary>
    /// Downloads the VOSA pdf document.
    /// </summary>
    /// <remarks>
    /// Optional Parameters:
    /// - saleId
    /// </remarks>
    /// <param name='operations'>
    /// The operations group for this extension method.
    /// </param>
    /// <param name='saleId'>
    /// </param>
    /// <param name='cancellationToken'>
    /// The cancellation token.
    /// </param>
    public static async System.Threading.Tasks.Task GetVosaPdfAsync(this IElbelioAPI operations, System.Guid saleId, CancellationToken cancellationToken = default(CancellationToken))
    {
        (await operations.GetVosaPdfWithHttpMessagesAsync(saleId, null, cancellationToken).ConfigureAwait(false)).Dispose();
    }
    /// <summary>
    /// Downloads the VOSA pdf document.
    /// </summary>
    /// <remarks>
    /// Optional Parameters:
    /// - saleId
    /// </remarks>
    /// <param name='operations'>
    /// The operations group for this extension method.
    /// </param>
    /// <param name='saleId'>
    /// </param>
    /// <param name='customHeaders'>
    /// Headers that will be added to request.
    /// </param>
    public static HttpOperationResponse GetVosaPdfWithHttpMessages(this IElbelioAPI operations, System.Guid saleId, Dictionary<string, List<string>> customHeaders = null)
    {
        // This returns the VOSA response undisposed, so the caller can read its PDF content and
        // must then dispose it. GetVosaPdf and GetVosaPdfAsync discard the response instead.
        return operations.GetVosaPdfWithHttpMessagesAsync(saleId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
    }
    /// <summary>
    /// Gets a URL to a pre-signed VOSA pdf document.
    /// </summary>
    /// <remarks>
    /// Optional Parameters:
    /// - saleId
    /// </remarks>
    /// <param name='operations'>
    /// The operations group for this extension method.
    /// </param>
    /// <param name='saleId'>
    /// </param>
    public static DTOAttributeString GetVosaPdfUrl(this IElbelioAPI operations, System.Guid saleId)
    {
        // This blocks on GetVosaPdfUrlAsync and returns the URL wrapper.
        return operations.GetVosaPdfUrlAsync(saleId).GetAwaiter().GetResult();
    }
    /// <summary>
    /// Gets a URL to a pre-signed VOSA pdf document.
    /// </summary>
    /// <remarks>
    /// Optional Parameters:
    /// - saleId
    /// </remarks>
    /// <param name='operations'>
    /// The operations group for this extension method.
    /// </param>
    /// <param name='saleId'>
    /// </param>
    /// <param name='cancellationToken'>
    /// The cancellation token.
    /// </param>
    public static async System.Threading.Tasks.Task<DTOAttributeString> GetVosaPdfUrlAsync(this IElbelioAPI operations, System.Guid saleId, CancellationToken cancellationToken = default(CancellationToken))
    {
        // saleId is required. Cancellation through cancellationToken ends the await before any
        // response exists to dispose.
        using (var _result = await operations.GetVosaPdfUrlWithHttpMessagesAsync(saleId, null, cancellationToken).ConfigureAwait(false))
        {
            // The URL wrapper is read from Body before the response is disposed.
            return _result.Body;
        }
    }
    /// <summary>
    /// Gets a URL to a pre-signed VOSA pdf document.
    /// </summary>
    /// <remarks>
    /// Optional Parameters:
    /// - saleId
    /// </remarks>
    /// <param name='operations'>
    /// The operations group for this extension method.
    /// </param>
    /// <param name='saleId'>
    /// </param>
    /// <param name='customHeaders'>
    /// Headers that will be added to request.
    /// </param>
    public static HttpOperationResponse<DTOAttributeString> GetVosaPdfUrlWithHttpMessages(this IElbelioAPI operations, System.Guid saleId, Dictionary<string, List<string>> customHeaders = null)
    {
        // The caller owns the returned response and must dispose it after taking the URL wrapper
        // from Body.
        return operations.GetVosaPdfUrlWithHttpMessagesAsync(saleId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
    }
    /// <param name='operations'>
    /// The operations group for this extension method.
    /// </param>
    /// <param name='saleId'>
    /// </param>
    public static IList<DTODocument> GetSaleDocuments(this IElbelioAPI operations, System.Guid saleId)
    {
        // This blocks on GetSaleDocumentsAsync and returns its result directly. As with the other
        // blocking forms, the request cannot be cancelled, and an exception is rethrown unwrapped.
        return operations.GetSaleDocumentsAsync(saleId).GetAwaiter().GetResult();
    }
}
}
