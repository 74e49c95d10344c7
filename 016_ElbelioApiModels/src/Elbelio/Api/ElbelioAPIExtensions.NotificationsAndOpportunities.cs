namespace Elbelio.Api
{
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// Extension methods for ElbelioAPI.
    /// </summary>
    public static partial class ElbelioAPIExtensions
    {
            /// <summary>
            /// Get details about a single notification
            /// </summary>
            /// <param name='id'>
            /// Notification id
            /// </param>
            public static string GetNotificationHtmlToken(this IElbelioAPI operations, System.Guid id)
            {
                // Blocks the calling thread until the request finishes. GetAwaiter().GetResult()
                // rethrows the original exception rather than an AggregateException, so callers
                // catch the same exception types as with the async form.
                return operations.GetNotificationHtmlTokenAsync(id).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get details about a single notification
            /// </summary>
            /// <param name='id'>
            /// Notification id
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> GetNotificationHtmlTokenAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // ConfigureAwait(false) resumes this method off the caller's synchronization
                // context. Without it, the blocking wrapper above could deadlock when called from
                // a UI or classic ASP.NET thread, because the continuation would wait for the
                // thread that is blocked on it. Null means no extra headers are sent.
                using (var _result = await operations.GetNotificationHtmlTokenWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before the using block disposes the response. The returned
                    // string stays usable, but the HTTP response and its headers are gone once
                    // this returns.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get details about a single notification
            /// </summary>
            /// <param name='id'>
            /// Notification id
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<string> GetNotificationHtmlTokenWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Unlike the plain and async forms, this returns the response undisposed. The
                // caller owns it and must dispose it after reading Body, headers or status.
                return operations.GetNotificationHtmlTokenWithHttpMessagesAsync(id, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
            }

        /// <summary>
        /// Get notification count (!)
        /// </summary>
        public static int? GetNotificationCount(this IElbelioAPI operations)
        {
            // The nullable count is passed through as received, so callers must handle a null
            // value.
            return operations.GetNotificationCountAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get notification count (!)
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<int?> GetNotificationCountAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // ConfigureAwait(false) keeps the blocking GetNotificationCount from deadlocking on a
            // single-threaded context.
            using (var _result = await operations.GetNotificationCountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // The response is disposed after Body is read. Only the count survives, not the
                // status or headers.
                return _result.Body;
            }
        }

        /// <summary>
        /// Get notification count (!)
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<int?> GetNotificationCountWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.GetNotificationCountWithHttpMessagesAsync(customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// adds user device token into notification server
        /// </summary>
        /// <param name='deviceToken'>
        /// Device Token
        /// </param>
        /// <param name='deleteToken'>
        /// Any old previous tokens that might not have been cleared. eg. comma seperated
        /// string (optional)
        /// </param>
        public static void AddUserDeviceToken(this IElbelioAPI operations, string deviceToken = default(string), string deleteToken = default(string))
        {
            // There is no result to return. Only failures surface, as exceptions rethrown from
            // GetResult().
            operations.AddUserDeviceTokenAsync(deviceToken, deleteToken).GetAwaiter().GetResult();
        }

        /// <summary>
        /// adds user device token into notification server
        /// </summary>
        /// <param name='deviceToken'>
        /// Device Token
        /// </param>
        /// <param name='deleteToken'>
        /// Any old previous tokens that might not have been cleared. eg. comma seperated
        /// string (optional)
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task AddUserDeviceTokenAsync(this IElbelioAPI operations, string deviceToken = default(string), string deleteToken = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            (await operations.AddUserDeviceTokenWithHttpMessagesAsync(deviceToken, deleteToken, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// adds user device token into notification server
        /// </summary>
        /// <param name='deviceToken'>
        /// Device Token
        /// </param>
        /// <param name='deleteToken'>
        /// Any old previous tokens that might not have been cleared. eg. comma seperated
        /// string (optional)
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse AddUserDeviceTokenWithHttpMessages(this IElbelioAPI operations, string deviceToken = default(string), string deleteToken = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller owns and must dispose the returned response, even though it has no typed
            // body.
            return operations.AddUserDeviceTokenWithHttpMessagesAsync(deviceToken, deleteToken, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Blocks until the delete call finishes. If deviceToken is omitted, null is passed through
        /// to the call.
        /// </summary>
        public static string DeleteUserDeviceToken(this IElbelioAPI operations, string deviceToken = default(string))
        {
            // The exception from the async call is rethrown unwrapped.
            return operations.DeleteUserDeviceTokenAsync(deviceToken).GetAwaiter().GetResult();
        }

        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<string> DeleteUserDeviceTokenAsync(this IElbelioAPI operations, string deviceToken = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Null means no custom headers are sent. The response is disposed when the using block
            // ends.
            using (var _result = await operations.DeleteUserDeviceTokenWithHttpMessagesAsync(deviceToken, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the string body is kept. Status and headers are lost once the response is
                // disposed.
                return _result.Body;
            }
        }

        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<string> DeleteUserDeviceTokenWithHttpMessages(this IElbelioAPI operations, string deviceToken = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The returned response is not disposed here, so the caller must dispose it.
            return operations.DeleteUserDeviceTokenWithHttpMessagesAsync(deviceToken, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Select notification
        /// </summary>
        /// <param name='notificationId'>
        /// Notification id
        /// </param>
        public static DTONotification SelectNotification(this IElbelioAPI operations, System.Guid notificationId)
        {
            // Blocking wrapper. The exception from the async call is rethrown as-is.
            return operations.SelectNotificationAsync(notificationId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Select notification
        /// </summary>
        /// <param name='notificationId'>
        /// Notification id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTONotification> SelectNotificationAsync(this IElbelioAPI operations, System.Guid notificationId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // ConfigureAwait(false) lets the blocking wrapper run without deadlocking on a
            // captured context.
            using (var _result = await operations.SelectNotificationWithHttpMessagesAsync(notificationId, null, cancellationToken).ConfigureAwait(false))
            {
                // The deserialized notification is returned, and the response that carried it is
                // disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Select notification
        /// </summary>
        /// <param name='notificationId'>
        /// Notification id
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<DTONotification> SelectNotificationWithHttpMessages(this IElbelioAPI operations, System.Guid notificationId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.SelectNotificationWithHttpMessagesAsync(notificationId, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Delete notification
        /// </summary>
        /// <param name='notificationId'>
        /// Notification id
        /// </param>
        public static string DeleteNotification(this IElbelioAPI operations, System.Guid notificationId)
        {
            // Blocking wrapper. The exception from the async call is rethrown as-is.
            return operations.DeleteNotificationAsync(notificationId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Delete notification
        /// </summary>
        /// <param name='notificationId'>
        /// Notification id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<string> DeleteNotificationAsync(this IElbelioAPI operations, System.Guid notificationId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The response is disposed after Body is read, and only the string result is kept.
            using (var _result = await operations.DeleteNotificationWithHttpMessagesAsync(notificationId, null, cancellationToken).ConfigureAwait(false))
            {
                // This string is the body as received. Any status code must be checked through the
                // WithHttpMessages form.
                return _result.Body;
            }
        }

        /// <summary>
        /// Delete notification
        /// </summary>
        /// <param name='notificationId'>
        /// Notification id
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<string> DeleteNotificationWithHttpMessages(this IElbelioAPI operations, System.Guid notificationId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.DeleteNotificationWithHttpMessagesAsync(notificationId, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Mark Notification as Unread
        /// </summary>
        /// <param name='notificationId'>
        /// Notification id
        /// </param>
        public static string MarkAsUnread(this IElbelioAPI operations, System.Guid notificationId)
        {
            // Blocking wrapper around MarkAsUnreadAsync.
            return operations.MarkAsUnreadAsync(notificationId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Mark Notification as Unread
        /// </summary>
        /// <param name='notificationId'>
        /// Notification id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<string> MarkAsUnreadAsync(this IElbelioAPI operations, System.Guid notificationId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // ConfigureAwait(false) keeps the blocking wrapper from deadlocking on a
            // single-threaded context.
            using (var _result = await operations.MarkAsUnreadWithHttpMessagesAsync(notificationId, null, cancellationToken).ConfigureAwait(false))
            {
                // The response is disposed after the string body is taken.
                return _result.Body;
            }
        }

        /// <summary>
        /// Mark Notification as Unread
        /// </summary>
        /// <param name='notificationId'>
        /// Notification id
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<string> MarkAsUnreadWithHttpMessages(this IElbelioAPI operations, System.Guid notificationId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.MarkAsUnreadWithHttpMessagesAsync(notificationId, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Delete all read notifications for a user
        /// </summary>
        public static string DeleteAllReadNotifications(this IElbelioAPI operations)
        {
            // Blocking wrapper. Takes no id, so it acts on whatever notifications the request
            // identifies.
            return operations.DeleteAllReadNotificationsAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Delete all read notifications for a user
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<string> DeleteAllReadNotificationsAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Null means no custom headers are sent. The response is disposed after Body is read.
            using (var _result = await operations.DeleteAllReadNotificationsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // Only the string body survives disposal.
                return _result.Body;
            }
        }

        /// <summary>
        /// Delete all read notifications for a user
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<string> DeleteAllReadNotificationsWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.DeleteAllReadNotificationsWithHttpMessagesAsync(customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Blocking wrapper around ReadAllNotificationsAsync.
        /// </summary>
        public static string ReadAllNotifications(this IElbelioAPI operations)
        {
            // The exception from the async call is rethrown unwrapped.
            return operations.ReadAllNotificationsAsync().GetAwaiter().GetResult();
        }

        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<string> ReadAllNotificationsAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // ConfigureAwait(false) avoids resuming on the caller's context, which keeps the
            // blocking form from deadlocking.
            using (var _result = await operations.ReadAllNotificationsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // The response is disposed after the string body is read.
                return _result.Body;
            }
        }

        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<string> ReadAllNotificationsWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.ReadAllNotificationsWithHttpMessagesAsync(customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Get user opportunities
        /// </summary>
        public static DTOOpportunities GetOpportunities(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10)
        {
            // When omitted, pageNo is 1 and pageSize is 10, so GetOpportunities() asks for the
            // first ten. Passing null explicitly sends null instead of these defaults.
            return operations.GetOpportunitiesAsync(pageNo, pageSize).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get user opportunities
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOOpportunities> GetOpportunitiesAsync(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The defaults apply in each form separately. Changing one overload's default without
            // the others makes the forms disagree.
            using (var _result = await operations.GetOpportunitiesWithHttpMessagesAsync(pageNo, pageSize, null, cancellationToken).ConfigureAwait(false))
            {
                // The page object is returned, and the response that carried it is disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Get user opportunities
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<DTOOpportunities> GetOpportunitiesWithHttpMessages(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // Same defaults as the other forms, 1 and 10. The caller must dispose the returned
            // response.
            return operations.GetOpportunitiesWithHttpMessagesAsync(pageNo, pageSize, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Search user opportunities
        /// </summary>
        public static DTOOpportunities SearchOpportunities(this IElbelioAPI operations, int? pageNumber = default(int?), int? pageSize = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), System.DateTime? openStartDate = default(System.DateTime?), System.DateTime? openEndDate = default(System.DateTime?), System.DateTime? closedStartDate = default(System.DateTime?), System.DateTime? closedEndDate = default(System.DateTime?), string statusEnum = default(string), System.Guid? customerId = default(System.Guid?), System.Guid? accountOwnerId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), System.Guid? vehicleId = default(System.Guid?), System.DateTime? lastActivityStartDate = default(System.DateTime?), System.DateTime? lastActivityEndDate = default(System.DateTime?), string progressFlags = default(string))
        {
            // Arguments are passed by position, and many share a type: four DateTime? range
            // bounds, four Guid? ids and three strings. Reordering parameters compiles without
            // error but sends values under the wrong names, so this list must stay in the exact
            // declared order.
            return operations.SearchOpportunitiesAsync(pageNumber, pageSize, orderBy, orderByDesc, searchText, openStartDate, openEndDate, closedStartDate, closedEndDate, statusEnum, customerId, accountOwnerId, dealershipId, vehicleId, lastActivityStartDate, lastActivityEndDate, progressFlags).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Search user opportunities
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOOpportunities> SearchOpportunitiesAsync(this IElbelioAPI operations, int? pageNumber = default(int?), int? pageSize = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), System.DateTime? openStartDate = default(System.DateTime?), System.DateTime? openEndDate = default(System.DateTime?), System.DateTime? closedStartDate = default(System.DateTime?), System.DateTime? closedEndDate = default(System.DateTime?), string statusEnum = default(string), System.Guid? customerId = default(System.Guid?), System.Guid? accountOwnerId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), System.Guid? vehicleId = default(System.Guid?), System.DateTime? lastActivityStartDate = default(System.DateTime?), System.DateTime? lastActivityEndDate = default(System.DateTime?), string progressFlags = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Same positional order as the signature, with null headers inserted before the token.
            // Every filter defaults to null, unlike GetOpportunities, so an empty call sends no
            // page number or size.
            using (var _result = await operations.SearchOpportunitiesWithHttpMessagesAsync(pageNumber, pageSize, orderBy, orderByDesc, searchText, openStartDate, openEndDate, closedStartDate, closedEndDate, statusEnum, customerId, accountOwnerId, dealershipId, vehicleId, lastActivityStartDate, lastActivityEndDate, progressFlags, null, cancellationToken).ConfigureAwait(false))
            {
                // The result is returned, and the response is disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Search user opportunities
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<DTOOpportunities> SearchOpportunitiesWithHttpMessages(this IElbelioAPI operations, int? pageNumber = default(int?), int? pageSize = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), System.DateTime? openStartDate = default(System.DateTime?), System.DateTime? openEndDate = default(System.DateTime?), System.DateTime? closedStartDate = default(System.DateTime?), System.DateTime? closedEndDate = default(System.DateTime?), string statusEnum = default(string), System.Guid? customerId = default(System.Guid?), System.Guid? accountOwnerId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), System.Guid? vehicleId = default(System.Guid?), System.DateTime? lastActivityStartDate = default(System.DateTime?), System.DateTime? lastActivityEndDate = default(System.DateTime?), string progressFlags = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // Keep the argument order identical to the async signature, since same-typed
            // neighbours such as openStartDate and openEndDate would swap silently. The caller
            // must dispose the returned response.
            return operations.SearchOpportunitiesWithHttpMessagesAsync(pageNumber, pageSize, orderBy, orderByDesc, searchText, openStartDate, openEndDate, closedStartDate, closedEndDate, statusEnum, customerId, accountOwnerId, dealershipId, vehicleId, lastActivityStartDate, lastActivityEndDate, progressFlags, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Get user opportunities
        /// </summary>
        public static System.Collections.Generic.IList<string> GetOpportunitiesIndex(this IElbelioAPI operations, string statusEnum = default(string), System.Guid? accountOwnerId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?))
        {
            // All three filters default to null. The result is a list of strings, not opportunity
            // objects.
            return operations.GetOpportunitiesIndexAsync(statusEnum, accountOwnerId, dealershipId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get user opportunities
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<string>> GetOpportunitiesIndexAsync(this IElbelioAPI operations, string statusEnum = default(string), System.Guid? accountOwnerId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Arguments are positional. accountOwnerId and dealershipId are both Guid?, so
            // swapping them would still compile.
            using (var _result = await operations.GetOpportunitiesIndexWithHttpMessagesAsync(statusEnum, accountOwnerId, dealershipId, null, cancellationToken).ConfigureAwait(false))
            {
                // The list is returned, and the response is disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Get user opportunities
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<System.Collections.Generic.IList<string>> GetOpportunitiesIndexWithHttpMessages(this IElbelioAPI operations, string statusEnum = default(string), System.Guid? accountOwnerId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.GetOpportunitiesIndexWithHttpMessagesAsync(statusEnum, accountOwnerId, dealershipId, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Get user opportunities
        /// </summary>
        public static DTOOpportunity GetOpportunity(this IElbelioAPI operations, System.Guid opportunityId, bool? loadActivities = false)
        {
            // loadActivities defaults to false rather than null, so activities are requested only
            // when the caller asks for them.
            return operations.GetOpportunityAsync(opportunityId, loadActivities).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get user opportunities
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOOpportunity> GetOpportunityAsync(this IElbelioAPI operations, System.Guid opportunityId, bool? loadActivities = false, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The false default is repeated in each form and must be kept in step with the others.
            using (var _result = await operations.GetOpportunityWithHttpMessagesAsync(opportunityId, loadActivities, null, cancellationToken).ConfigureAwait(false))
            {
                // The opportunity is returned, and the response is disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Get user opportunities
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<DTOOpportunity> GetOpportunityWithHttpMessages(this IElbelioAPI operations, System.Guid opportunityId, bool? loadActivities = false, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.GetOpportunityWithHttpMessagesAsync(opportunityId, loadActivities, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Update Opportunity
        /// </summary>
        public static DTOOpportunity UpdateOpportunity(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity))
        {
            // body defaults to null, so calling with only an id sends no opportunity data.
            return operations.UpdateOpportunityAsync(id, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update Opportunity
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOOpportunity> UpdateOpportunityAsync(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // ConfigureAwait(false) keeps the blocking wrapper from deadlocking.
            using (var _result = await operations.UpdateOpportunityWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
            {
                // The value returned is the body as received, not the object passed in as body.
                return _result.Body;
            }
        }

        /// <summary>
        /// Update Opportunity
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<DTOOpportunity> UpdateOpportunityWithHttpMessages(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.UpdateOpportunityWithHttpMessagesAsync(id, body, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Update Opportunity
        /// </summary>
        public static DTOOpportunity UpdateOpportunityStatus(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity))
        {
            // Takes the same id and DTOOpportunity shape as UpdateOpportunity but goes through a
            // separate status call.
            return operations.UpdateOpportunityStatusAsync(id, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update Opportunity
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOOpportunity> UpdateOpportunityStatusAsync(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // A null body is passed through unchanged.
            using (var _result = await operations.UpdateOpportunityStatusWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
            {
                // The opportunity from the response is returned, and the response is disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Update Opportunity
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<DTOOpportunity> UpdateOpportunityStatusWithHttpMessages(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.UpdateOpportunityStatusWithHttpMessagesAsync(id, body, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Update Opportunity
        /// </summary>
        public static DTOOpportunity UpdateOpportunityNextAction(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity))
        {
            // Uses the same id and DTOOpportunity shape but a separate next-action call.
            return operations.UpdateOpportunityNextActionAsync(id, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update Opportunity
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOOpportunity> UpdateOpportunityNextActionAsync(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // A null body is passed through unchanged.
            using (var _result = await operations.UpdateOpportunityNextActionWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
            {
                // The response is disposed after Body is read.
                return _result.Body;
            }
        }

        /// <summary>
        /// Update Opportunity
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<DTOOpportunity> UpdateOpportunityNextActionWithHttpMessages(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.UpdateOpportunityNextActionWithHttpMessagesAsync(id, body, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Update Opportunity
        /// </summary>
        public static DTOOpportunity UpdateOpportunityFirstContact(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity))
        {
            // Uses the same id and DTOOpportunity shape but a separate first-contact call.
            return operations.UpdateOpportunityFirstContactAsync(id, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update Opportunity
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOOpportunity> UpdateOpportunityFirstContactAsync(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // A null body is passed through unchanged.
            using (var _result = await operations.UpdateOpportunityFirstContactWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
            {
                // The response is disposed after Body is read.
                return _result.Body;
            }
        }

        /// <summary>
        /// Update Opportunity
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<DTOOpportunity> UpdateOpportunityFirstContactWithHttpMessages(this IElbelioAPI operations, System.Guid id, DTOOpportunity body = default(DTOOpportunity), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.UpdateOpportunityFirstContactWithHttpMessagesAsync(id, body, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Get Opportunity Activities
        /// </summary>
        public static System.Collections.Generic.IList<DTOOpportunityActivityResult> GetOpportunityActivities(this IElbelioAPI operations, System.Guid id)
        {
            // Blocking wrapper that returns the list of activity results.
            return operations.GetOpportunityActivitiesAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get Opportunity Activities
        /// </summary>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<DTOOpportunityActivityResult>> GetOpportunityActivitiesAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // ConfigureAwait(false) keeps the blocking form from deadlocking.
            using (var _result = await operations.GetOpportunityActivitiesWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
            {
                // The list is returned, and the response is disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Get Opportunity Activities
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<System.Collections.Generic.IList<DTOOpportunityActivityResult>> GetOpportunityActivitiesWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.GetOpportunityActivitiesWithHttpMessagesAsync(id, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Gets a paginated result of parts that the user has.
        /// </summary>
        /// <param name='pageNumber'>
        /// Page number
        /// </param>
        /// <param name='pageSize'>
        /// Number of items per page
        /// </param>
        public static System.Collections.Generic.IList<DTOPartResult> GetParts(this IElbelioAPI operations, int? pageNumber = 1, int? pageSize = 10)
        {
            // Defaults to page 1 with 10 items. The result is a plain list, so it carries no total
            // count to page with.
            return operations.GetPartsAsync(pageNumber, pageSize).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets a paginated result of parts that the user has.
        /// </summary>
        /// <param name='pageNumber'>
        /// Page number
        /// </param>
        /// <param name='pageSize'>
        /// Number of items per page
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<DTOPartResult>> GetPartsAsync(this IElbelioAPI operations, int? pageNumber = 1, int? pageSize = 10, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // An explicit null for pageNumber or pageSize is passed on as null, not replaced by
            // the defaults.
            using (var _result = await operations.GetPartsWithHttpMessagesAsync(pageNumber, pageSize, null, cancellationToken).ConfigureAwait(false))
            {
                // The list is returned, and the response is disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets a paginated result of parts that the user has.
        /// </summary>
        /// <param name='pageNumber'>
        /// Page number
        /// </param>
        /// <param name='pageSize'>
        /// Number of items per page
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<System.Collections.Generic.IList<DTOPartResult>> GetPartsWithHttpMessages(this IElbelioAPI operations, int? pageNumber = 1, int? pageSize = 10, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.GetPartsWithHttpMessagesAsync(pageNumber, pageSize, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Gets a part by Id.
        /// </summary>
        /// <param name='id'>
        /// Part Id
        /// </param>
        public static DTOPartResult GetPartById(this IElbelioAPI operations, System.Guid id)
        {
            // Blocking wrapper around GetPartByIdAsync.
            return operations.GetPartByIdAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets a part by Id.
        /// </summary>
        /// <param name='id'>
        /// Part Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOPartResult> GetPartByIdAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // ConfigureAwait(false) keeps the blocking form from deadlocking.
            using (var _result = await operations.GetPartByIdWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
            {
                // The part is returned, and the response is disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets a part by Id.
        /// </summary>
        /// <param name='id'>
        /// Part Id
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<DTOPartResult> GetPartByIdWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.GetPartByIdWithHttpMessagesAsync(id, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }


        /// <summary>
        /// Gets a paginated result of parts that the user has.
        /// </summary>
        /// <param name='pageNo'>
        /// Page number
        /// </param>
        /// <param name='pageSize'>
        /// Number of items per page
        /// </param>
        public static DTOAccPurchaseOrders GetPurchaseOrders(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10)
        {
            // Returns purchase orders, despite the summary. Defaults to page 1 with 10 items.
            return operations.GetPurchaseOrdersAsync(pageNo, pageSize).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets a paginated result of parts that the user has.
        /// </summary>
        /// <param name='pageNo'>
        /// Page number
        /// </param>
        /// <param name='pageSize'>
        /// Number of items per page
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOAccPurchaseOrders> GetPurchaseOrdersAsync(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Explicit nulls for pageNo or pageSize are passed on, not replaced by the defaults.
            using (var _result = await operations.GetPurchaseOrdersWithHttpMessagesAsync(pageNo, pageSize, null, cancellationToken).ConfigureAwait(false))
            {
                // The result is returned, and the response is disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets a paginated result of parts that the user has.
        /// </summary>
        /// <param name='pageNo'>
        /// Page number
        /// </param>
        /// <param name='pageSize'>
        /// Number of items per page
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static HttpOperationResponse<DTOAccPurchaseOrders> GetPurchaseOrdersWithHttpMessages(this IElbelioAPI operations, int? pageNo = 1, int? pageSize = 10, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
        {
            // The caller must dispose the returned response.
            return operations.GetPurchaseOrdersWithHttpMessagesAsync(pageNo, pageSize, customHeaders).ConfigureAwait(false).GetAwaiter().GetResult();
        }

    }
}
