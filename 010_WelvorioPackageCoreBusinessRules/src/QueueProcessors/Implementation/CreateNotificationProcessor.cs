/*
 * Handles CreateNotification queue items by reading the item's data as JSON into a notification
 * and passing it to the current workflow. Both constructors register the processor under the
 * static queue item type that GetPayloadProcessorType also returns. Finalization is left to the
 * base class.
 */
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataAccess;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using System.Threading;
using GarveRo.Core.Common.DTO;
using System;
using Newtonsoft.Json;
using Welvorio.Package.Core.DataObjects.DTI;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{

	public class CreateNotificationProcessor : BaseQueueProcessor, IQueueProcessorType
	{
		public CreateNotificationProcessor(UserSessionContextBase userSession) : base(userSession, GeneralQueueItemType) { }
		public CreateNotificationProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter, GeneralQueueItemType) { }

		#region overriden methods from IQueueProcessor

		public override GeneralQueueItemType GetPayloadProcessorType()
		{
			return GeneralQueueItemType;
		}

		public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.CreateNotification;

		public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			// ItemData is turned into text before parsing. JSON text of null yields a null
			// notification, which ends at the exception below.
			var notification = JsonConvert.DeserializeObject<DTINotification>(queueItem.ItemData?.ToString());
			if (notification != null)
			{
				this.CurrentBRWorkflow.ProcessNotificationPayload(notification);
				// On success the result is an empty string, and the workflow call has done the
				// work.
				return string.Empty;
			}

			// Reached only when deserialization produced null; the message includes the raw item
			// data.
			throw new Exception("Unable to process the notification item with data: " + queueItem.ItemData);
		}

		public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			return base.FinalizeDataPayload(queueItem, cancellationToken);
		}
		#endregion
	}
}
