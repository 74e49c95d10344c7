using Microsoft.Rest;
using Elbelio.Api.Models;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Elbelio.Api
{
    /// <summary>
    /// Extension methods for ElbelioAPI.
    /// </summary>
    public static partial class ElbelioAPIExtensions
    {
            /// <summary>
            /// Gets the opportunity activity template for a new activity.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOOpportunityActivity GetOpportunityActivityTemplate(this IElbelioAPI operations, System.Guid? opportunityId = default(System.Guid?), System.Guid? customerId = default(System.Guid?), System.Guid? vehicleId = default(System.Guid?), string activityType = default(string))
            {
                // Blocks the calling thread until the request finishes. GetAwaiter().GetResult()
                // rethrows the original exception instead of wrapping it in an AggregateException.
                // Each id and activityType left at its default is passed as null.
                return operations.GetOpportunityActivityTemplateAsync(opportunityId, customerId, vehicleId, activityType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the opportunity activity template for a new activity.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOOpportunityActivity> GetOpportunityActivityTemplateAsync(this IElbelioAPI operations, System.Guid? opportunityId = default(System.Guid?), System.Guid? customerId = default(System.Guid?), System.Guid? vehicleId = default(System.Guid?), string activityType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) keeps the continuation off any captured synchronization
                // context. This matters because the synchronous wrapper above blocks on this task,
                // and resuming on a blocked context would stall it.
                using (var _result = await operations.GetOpportunityActivityTemplateWithHttpMessagesAsync(opportunityId, customerId, vehicleId, activityType, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body has already been deserialized before it is returned, so disposing
                    // _result at the end of the using block releases the HTTP response without
                    // losing the value.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the opportunity activity template for a new activity.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOOpportunityActivity> GetOpportunityActivityTemplateWithHttpMessages(this IElbelioAPI operations, System.Guid? opportunityId = default(System.Guid?), System.Guid? customerId = default(System.Guid?), System.Guid? vehicleId = default(System.Guid?), string activityType = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // ConfigureAwait(false) on a task that is immediately blocked on does not change
                // how the task runs. Any exception surfaces unwrapped. The caller owns the
                // response and must dispose it.
                return operations.GetOpportunityActivityTemplateWithHttpMessagesAsync(opportunityId, customerId, vehicleId, activityType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOOpportunityActivity InsertActivity(this IElbelioAPI operations, Elbelio.Api.Models.DTOOpportunityActivity body = default(Elbelio.Api.Models.DTOOpportunityActivity))
            {
                // A null body is the default and is forwarded unchanged. Whether the request is
                // accepted without a body depends on InsertActivityWithHttpMessagesAsync.
                return operations.InsertActivityAsync(body).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOOpportunityActivity> InsertActivityAsync(this IElbelioAPI operations, Elbelio.Api.Models.DTOOpportunityActivity body = default(Elbelio.Api.Models.DTOOpportunityActivity), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null for customHeaders sends no extra headers. Use
                // InsertActivityWithHttpMessages to add them.
                using (var _result = await operations.InsertActivityWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOOpportunityActivity> InsertActivityWithHttpMessages(this IElbelioAPI operations, Elbelio.Api.Models.DTOOpportunityActivity body = default(Elbelio.Api.Models.DTOOpportunityActivity), Dictionary<string, List<string>> customHeaders = null)
            {
                // This blocks without any way to cancel, because CancellationToken.None is passed.
                // The returned response must be disposed by the caller.
                return operations.InsertActivityWithHttpMessagesAsync(body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the activity
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOOpportunityActivity GetOpportunityActivity(this IElbelioAPI operations, System.Guid id)
            {
                // id is a non-nullable Guid, so an omitted value cannot reach the request.
                // Guid.Empty is sent as given.
                return operations.GetOpportunityActivityAsync(id).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the activity
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOOpportunityActivity> GetOpportunityActivityAsync(this IElbelioAPI operations, System.Guid id, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed once Body has been taken, so headers and status are not
                // available through this overload.
                using (var _result = await operations.GetOpportunityActivityWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the activity
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOOpportunityActivity> GetOpportunityActivityWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
            {
                // Use this overload when the status code or headers are needed. The caller must
                // dispose the response.
                return operations.GetOpportunityActivityWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update the activity. Any fields that have changed between the
            /// supplied activity instance and the current activity will be updated.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOOpportunityActivity UpdateActivity(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOOpportunityActivity body = default(Elbelio.Api.Models.DTOOpportunityActivity))
            {
                // The id selects the activity to change. body holds the fields the summary says
                // are compared against the current activity, and a null body is forwarded as is.
                return operations.UpdateActivityAsync(id, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update the activity. Any fields that have changed between the
            /// supplied activity instance and the current activity will be updated.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOOpportunityActivity> UpdateActivityAsync(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOOpportunityActivity body = default(Elbelio.Api.Models.DTOOpportunityActivity), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The updated activity is returned from Body. The HTTP response is released when
                // the using block ends.
                using (var _result = await operations.UpdateActivityWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update the activity. Any fields that have changed between the
            /// supplied activity instance and the current activity will be updated.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOOpportunityActivity> UpdateActivityWithHttpMessages(this IElbelioAPI operations, System.Guid id, Elbelio.Api.Models.DTOOpportunityActivity body = default(Elbelio.Api.Models.DTOOpportunityActivity), Dictionary<string, List<string>> customHeaders = null)
            {
                // This call cannot be cancelled, and the caller disposes the result.
                return operations.UpdateActivityWithHttpMessagesAsync(id, body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets an html page that displays this activity as an enquiry, tokenised
            /// for anonymous website access.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string GetActivityEnquiryHtmlToken(this IElbelioAPI operations, System.Guid id)
            {
                // The result is the HTML text itself as a string, not a link to it.
                return operations.GetActivityEnquiryHtmlTokenAsync(id).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets an html page that displays this activity as an enquiry, tokenised
            /// for anonymous website access.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> GetActivityEnquiryHtmlTokenAsync(this IElbelioAPI operations, System.Guid id, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The HTML string has been fully read into Body before the response is disposed.
                using (var _result = await operations.GetActivityEnquiryHtmlTokenWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets an html page that displays this activity as an enquiry, tokenised
            /// for anonymous website access.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<string> GetActivityEnquiryHtmlTokenWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller owns the response. Pass customHeaders here to add request headers,
                // which the other two overloads never send.
                return operations.GetActivityEnquiryHtmlTokenWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static void GetActivityPdf(this IElbelioAPI operations, System.Guid id)
            {
                // The response is disposed inside GetActivityPdfAsync and nothing is returned, so
                // this call only confirms that the request succeeded. A caller who needs the PDF
                // content must use GetActivityPdfWithHttpMessages and dispose that response
                // itself.
                operations.GetActivityPdfAsync(id).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task GetActivityPdfAsync(this IElbelioAPI operations, System.Guid id, CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.GetActivityPdfWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse GetActivityPdfWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller owns the returned response and must dispose it. It is the only
                // variant here that leaves the PDF body readable. CancellationToken.None means
                // this blocking call cannot be cancelled.
                return operations.GetActivityPdfWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOAttributeString GetActivityPdfUrl(this IElbelioAPI operations, System.Guid id)
            {
                // The URL comes back wrapped in DTOAttributeString rather than as a bare string.
                return operations.GetActivityPdfUrlAsync(id).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOAttributeString> GetActivityPdfUrlAsync(this IElbelioAPI operations, System.Guid id, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is read before the using block disposes the response.
                using (var _result = await operations.GetActivityPdfUrlWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOAttributeString> GetActivityPdfUrlWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response.
                return operations.GetActivityPdfUrlWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static void GetFinanceAppPdf(this IElbelioAPI operations, System.Guid id)
            {
                // As with GetActivityPdf, the response is disposed before this returns, so the
                // finance application PDF content is never handed back. Use
                // GetFinanceAppPdfWithHttpMessages to read it.
                operations.GetFinanceAppPdfAsync(id).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task GetFinanceAppPdfAsync(this IElbelioAPI operations, System.Guid id, CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.GetFinanceAppPdfWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse GetFinanceAppPdfWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
            {
                // The returned response, and the stream it may hold, belong to the caller, who
                // must dispose it. This call cannot be cancelled because CancellationToken.None is
                // passed.
                return operations.GetFinanceAppPdfWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOAttributeString GetFinanceAppPdfUrl(this IElbelioAPI operations, System.Guid id)
            {
                // The URL comes back wrapped in DTOAttributeString, in the same way as
                // GetActivityPdfUrl.
                return operations.GetFinanceAppPdfUrlAsync(id).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOAttributeString> GetFinanceAppPdfUrlAsync(this IElbelioAPI operations, System.Guid id, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is taken before the response is disposed.
                using (var _result = await operations.GetFinanceAppPdfUrlWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOAttributeString> GetFinanceAppPdfUrlWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller disposes the response. This call cannot be cancelled.
                return operations.GetFinanceAppPdfUrlWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static void GetFinanceCalcPdf(this IElbelioAPI operations, System.Guid id)
            {
                // The response is disposed unread inside GetFinanceCalcPdfAsync, so this only
                // reports success or throws. It never returns the calculation PDF.
                operations.GetFinanceCalcPdfAsync(id).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task GetFinanceCalcPdfAsync(this IElbelioAPI operations, System.Guid id, CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.GetFinanceCalcPdfWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse GetFinanceCalcPdfWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response. Only this variant exposes the
                // finance calculation PDF body.
                return operations.GetFinanceCalcPdfWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOAttributeString GetFinanceCalcPdfUrl(this IElbelioAPI operations, System.Guid id)
            {
                // The URL comes back wrapped in DTOAttributeString.
                return operations.GetFinanceCalcPdfUrlAsync(id).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOAttributeString> GetFinanceCalcPdfUrlAsync(this IElbelioAPI operations, System.Guid id, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is read before disposal.
                using (var _result = await operations.GetFinanceCalcPdfUrlWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOAttributeString> GetFinanceCalcPdfUrlWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response.
                return operations.GetFinanceCalcPdfUrlWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static void GetOpportunityActivityImage(this IElbelioAPI operations, System.Guid id, string imageType)
            {
                // The image response is disposed without being read, so this overload gives the
                // caller no image data. Use GetOpportunityActivityImageWithHttpMessages to get the
                // content.
                operations.GetOpportunityActivityImageAsync(id, imageType).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task GetOpportunityActivityImageAsync(this IElbelioAPI operations, System.Guid id, string imageType, CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.GetOpportunityActivityImageWithHttpMessagesAsync(id, imageType, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse GetOpportunityActivityImageWithHttpMessages(this IElbelioAPI operations, System.Guid id, string imageType, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller owns and must dispose the returned response. imageType has no
                // default, so it must always be supplied.
                return operations.GetOpportunityActivityImageWithHttpMessagesAsync(id, imageType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static void SaveOpportunityActivityImage(this IElbelioAPI operations, System.Guid id, string imageType, System.IO.Stream image = default(System.IO.Stream))
            {
                // The image stream is passed through unchanged and is never disposed here, so its
                // lifetime stays with the caller. It must remain open until this blocking call
                // returns. Leaving image at its default sends a null stream.
                operations.SaveOpportunityActivityImageAsync(id, imageType, image).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task SaveOpportunityActivityImageAsync(this IElbelioAPI operations, System.Guid id, string imageType, System.IO.Stream image = default(System.IO.Stream), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.SaveOpportunityActivityImageWithHttpMessagesAsync(id, imageType, image, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse SaveOpportunityActivityImageWithHttpMessages(this IElbelioAPI operations, System.Guid id, string imageType, System.IO.Stream image = default(System.IO.Stream), Dictionary<string, List<string>> customHeaders = null)
            {
                // The stream stays owned by the caller and must remain readable until the request
                // completes. The returned response must also be disposed by the caller.
                return operations.SaveOpportunityActivityImageWithHttpMessagesAsync(id, imageType, image, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOOpportunityActivity SubmitToFinanceProvider(this IElbelioAPI operations, System.Guid id, bool? dealerLed = false)
            {
                // dealerLed is a nullable bool that defaults to false, not null. Only an explicit
                // null passes null on.
                return operations.SubmitToFinanceProviderAsync(id, dealerLed).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOOpportunityActivity> SubmitToFinanceProviderAsync(this IElbelioAPI operations, System.Guid id, bool? dealerLed = false, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The activity is returned as Body of the submit response, and the response is
                // disposed afterwards.
                using (var _result = await operations.SubmitToFinanceProviderWithHttpMessagesAsync(id, dealerLed, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOOpportunityActivity> SubmitToFinanceProviderWithHttpMessages(this IElbelioAPI operations, System.Guid id, bool? dealerLed = false, Dictionary<string, List<string>> customHeaders = null)
            {
                // The same dealerLed default of false applies here. The caller disposes the
                // response.
                return operations.SubmitToFinanceProviderWithHttpMessagesAsync(id, dealerLed, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOOpportunityActivity RequestDigitalSigningForActivity(this IElbelioAPI operations, System.Guid id)
            {
                // The activity returned by the request is handed back. Its state after the request
                // is whatever the service sends.
                return operations.RequestDigitalSigningForActivityAsync(id).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOOpportunityActivity> RequestDigitalSigningForActivityAsync(this IElbelioAPI operations, System.Guid id, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is taken before the response is disposed.
                using (var _result = await operations.RequestDigitalSigningForActivityWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOOpportunityActivity> RequestDigitalSigningForActivityWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response.
                return operations.RequestDigitalSigningForActivityWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOOpportunityActivity RevokeDigitalSigningForActivity(this IElbelioAPI operations, System.Guid id, string cancellationReason = default(string))
            {
                // cancellationReason defaults to null and is forwarded unchanged.
                return operations.RevokeDigitalSigningForActivityAsync(id, cancellationReason).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOOpportunityActivity> RevokeDigitalSigningForActivityAsync(this IElbelioAPI operations, System.Guid id, string cancellationReason = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is read before disposal.
                using (var _result = await operations.RevokeDigitalSigningForActivityWithHttpMessagesAsync(id, cancellationReason, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOOpportunityActivity> RevokeDigitalSigningForActivityWithHttpMessages(this IElbelioAPI operations, System.Guid id, string cancellationReason = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller owns the response. This call cannot be cancelled.
                return operations.RevokeDigitalSigningForActivityWithHttpMessagesAsync(id, cancellationReason, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static void DriverLicenceOcr(this IElbelioAPI operations, System.IO.Stream image = default(System.IO.Stream))
            {
                // The response is disposed inside DriverLicenceOcrAsync without its body being
                // read, so any OCR result is discarded by this overload. Read it through
                // DriverLicenceOcrWithHttpMessages instead.
                operations.DriverLicenceOcrAsync(image).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task DriverLicenceOcrAsync(this IElbelioAPI operations, System.IO.Stream image = default(System.IO.Stream), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.DriverLicenceOcrWithHttpMessagesAsync(image, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse DriverLicenceOcrWithHttpMessages(this IElbelioAPI operations, System.IO.Stream image = default(System.IO.Stream), Dictionary<string, List<string>> customHeaders = null)
            {
                // This is the only variant that exposes the OCR response content. The caller must
                // dispose both the response and the image stream it passed in.
                return operations.DriverLicenceOcrWithHttpMessagesAsync(image, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOAddress> GetAddressAutocomplete(this IElbelioAPI operations, string query = default(string))
            {
                // A null query is the default and is forwarded as is. The result list comes
                // straight from Body and may be whatever the service returns.
                return operations.GetAddressAutocompleteAsync(query).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOAddress>> GetAddressAutocompleteAsync(this IElbelioAPI operations, string query = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is read before the response is disposed.
                using (var _result = await operations.GetAddressAutocompleteWithHttpMessagesAsync(query, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOAddress>> GetAddressAutocompleteWithHttpMessages(this IElbelioAPI operations, string query = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response.
                return operations.GetAddressAutocompleteWithHttpMessagesAsync(query, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<Elbelio.Api.Models.DTOCompanyAutocomplete> GetCompanyAutocomplete(this IElbelioAPI operations, string query = default(string))
            {
                // A null query is forwarded unchanged.
                return operations.GetCompanyAutocompleteAsync(query).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<System.Collections.Generic.IList<Elbelio.Api.Models.DTOCompanyAutocomplete>> GetCompanyAutocompleteAsync(this IElbelioAPI operations, string query = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is taken before disposal.
                using (var _result = await operations.GetCompanyAutocompleteWithHttpMessagesAsync(query, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<Elbelio.Api.Models.DTOCompanyAutocomplete>> GetCompanyAutocompleteWithHttpMessages(this IElbelioAPI operations, string query = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller disposes the returned response.
                return operations.GetCompanyAutocompleteWithHttpMessagesAsync(query, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOCompanyAutocompleteDetails GetCompanyDetails(this IElbelioAPI operations, string nzbn)
            {
                // nzbn has no default and is passed through unchanged.
                return operations.GetCompanyDetailsAsync(nzbn).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOCompanyAutocompleteDetails> GetCompanyDetailsAsync(this IElbelioAPI operations, string nzbn, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is read before disposal.
                using (var _result = await operations.GetCompanyDetailsWithHttpMessagesAsync(nzbn, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOCompanyAutocompleteDetails> GetCompanyDetailsWithHttpMessages(this IElbelioAPI operations, string nzbn, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response.
                return operations.GetCompanyDetailsWithHttpMessagesAsync(nzbn, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<string> GetAvailableVersions(this IElbelioAPI operations, System.Guid clientId)
            {
                // clientId is a non-nullable Guid, so it is always sent.
                return operations.GetAvailableVersionsAsync(clientId).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<System.Collections.Generic.IList<string>> GetAvailableVersionsAsync(this IElbelioAPI operations, System.Guid clientId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is taken before the response is disposed.
                using (var _result = await operations.GetAvailableVersionsWithHttpMessagesAsync(clientId, null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<string>> GetAvailableVersionsWithHttpMessages(this IElbelioAPI operations, System.Guid clientId, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller disposes the response.
                return operations.GetAvailableVersionsWithHttpMessagesAsync(clientId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOUser CurrentUser(this IElbelioAPI operations)
            {
                // This takes no arguments, so the user is whoever the client's credentials
                // identify.
                return operations.CurrentUserAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOUser> CurrentUserAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is read before disposal.
                using (var _result = await operations.CurrentUserWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOUser> CurrentUserWithHttpMessages(this IElbelioAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response.
                return operations.CurrentUserWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets information about the dealer context the caller is using.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static Elbelio.Api.Models.DTOMCLicence CurrentLicence(this IElbelioAPI operations)
            {
                // The result reflects the dealer context of the credentials the client is
                // configured with.
                return operations.CurrentLicenceAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets information about the dealer context the caller is using.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<Elbelio.Api.Models.DTOMCLicence> CurrentLicenceAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is taken before the response is disposed.
                using (var _result = await operations.CurrentLicenceWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets information about the dealer context the caller is using.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<Elbelio.Api.Models.DTOMCLicence> CurrentLicenceWithHttpMessages(this IElbelioAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller disposes the returned response.
                return operations.CurrentLicenceWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<string> CurrentUserRights(this IElbelioAPI operations)
            {
                // The rights come back as a plain list of strings.
                return operations.CurrentUserRightsAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<System.Collections.Generic.IList<string>> CurrentUserRightsAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is read before disposal.
                using (var _result = await operations.CurrentUserRightsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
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
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<string>> CurrentUserRightsWithHttpMessages(this IElbelioAPI operations, Dictionary<string, List<string>> customHeaders = null)
            {
                // The caller must dispose the returned response.
                return operations.CurrentUserRightsWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<string> CurrentExtendedRights(this IElbelioAPI operations)
            {
                // The extended rights come back as a plain list of strings.
                return operations.CurrentExtendedRightsAsync().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<System.Collections.Generic.IList<string>> CurrentExtendedRightsAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is taken before the response is disposed.
                using (var _result = await operations.CurrentExtendedRightsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

    }
}
