/*
 * Holds one notification's data as plain settable properties with no validation or logic, so any
 * value, including null arrays or an EndDate before StartDate, is kept exactly as assigned.
 */
using GarveRo.Core.DataObjects;
using System;

namespace Welvorio.Package.Core.DataObjects.DTI
{
    public class DTINotification
    {
        public string Title { get; set; }

        public string CreatorSignature { get; set; }

        public string UniqueReference { get; set; }

        public string Text { get; set; }

        public byte[] Image { get; set; }

        public NotificationContentType NotificationContentType { get; set; }

        public string Content { get; set; }

        public NotificationGroup NotificationGroups { get; set; }

        /// <summary>
        /// Recipients are held as an array of user Guids, separate from the single
        /// NotificationGroups value.
        /// </summary>
        public Guid[] NotificationUserIds { get; set; }

        public Guid CategoryId { get; set; }

        public DateTimeOffset StartDate { get; set; }

        public DateTimeOffset EndDate { get; set; }

        /// <summary>
        /// Uses the Action type nested inside DONotification.
        /// </summary>
        public DONotification.Action[] Actions { get; set; }

        public NotificationDisplayFlag NotificationDisplayFlag { get; set; }

        public string HelpUrl { get; set; }

        public string DealershipShortCode { get; set; }
        public bool DisablePushNotification { get; set; }
    }
}
