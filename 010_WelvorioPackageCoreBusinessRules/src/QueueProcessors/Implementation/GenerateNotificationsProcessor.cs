/*
 * Handles ScheduleNotificationEmails queue items: the item's JSON data becomes a payload, and when
 * licence-expiry notices are asked for and no cancellation is pending, the environment's current
 * time is compared with the licensing rules' expiry date. An expiry inside the notice window
 * produces a message, which the workflow rules save outside test mode and which is returned either
 * way. QueueProcessorFactory finds this class through its session constructor and
 * GetPayloadProcessorType.
 */
using System;
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Newtonsoft.Json;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
    /// <summary>
    /// Raises the scheduled notifications that the payload asks for. A licence that expires within
    /// LicenceExpiryNoticeDays gets one notification per day for the system admins and dealer
    /// principals; in test mode nothing is saved and the result text says what would be.
    /// </summary>
    public class GenerateNotificationsProcessor : BaseQueueProcessor, IQueueProcessorType
    {
        /// <summary>
        /// The window length in days. With now at noon, an expiry at noon thirty days later still
        /// counts, while one a second later does not.
        /// </summary>
        public const int LicenceExpiryNoticeDays = 30;

        /// <summary>
        /// QueueProcessorFactory looks for this constructor and calls it with a null session to
        /// learn which item type the class handles.
        /// </summary>
        public GenerateNotificationsProcessor(UserSessionContextBase userSession) : base(userSession, GeneralQueueItemType) { }
        public GenerateNotificationsProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter, GeneralQueueItemType) { }

        /// <summary>
        /// This is static so that both constructors can pass it to the base constructor, where no
        /// instance member is reachable.
        /// </summary>
        public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.ScheduleNotificationEmails;

        public override GeneralQueueItemType GetPayloadProcessorType()
        {
            return GeneralQueueItemType;
        }

        /// <summary>
        /// The property names match the keys in the item's JSON, and keys that are absent
        /// deserialize to false.
        /// </summary>
        public class DTOGenerateNotificationsPayload
        {
            public bool IsTestMode { get; set; }
            public bool CreateLicenceExpiryNotifications { get; set; }
            public bool CreateHealthCheckNotifications { get; set; }
        }

        public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            var payload = JsonConvert.DeserializeObject<DTOGenerateNotificationsPayload>(queueItem.ItemData);
            string response = string.Empty;
            // Cancellation is checked only once, before the work starts, so a request made later
            // does not stop the save.
            if (payload.CreateLicenceExpiryNotifications && !cancellationToken.IsCancellationRequested)
            {
                var now = CurrentBREnvironment.GetCurrentDateTime();
                var expiryDate = CurrentBRLicensing.GetLicenceExpiryDate();
                // Both bounds are inclusive, so an expiry equal to now or exactly thirty days
                // ahead gets a notice, and an expiry already past gets none.
                if (expiryDate >= now && expiryDate <= now.AddDays(LicenceExpiryNoticeDays))
                {
                    string title = "Licence expiry";
                    // {0:d} is the short date pattern of the current culture.
                    string text = string.Format("The licence expires on {0:d}. Please contact your product provider to renew it.", expiryDate);
                    if (!payload.IsTestMode)
                    {
                        // One notification per day: the day is part of its unique reference.
                        CurrentBRWorkflow.SaveNotification(title, title, "LicenceExpiry" + now.ToString("yyyyMMdd"), text, null,
                            NotificationContentType.EmbeddedHTML, text, NotificationGroup.SystemAdmin | NotificationGroup.DealerPrincipal, null, Guid.Empty,
                            now, expiryDate, null, NotificationDisplayFlag.None, null, false);
                    }
                    // Outside the window nothing is appended, so the result stays empty.
                    response += text;
                }
            }
            // The result is empty when the flag is off, cancellation was requested or the expiry
            // falls outside the window.
            return response;
        }
    }
}
