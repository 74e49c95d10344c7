/*
 * Handles ServerJobsAdvertising queue items by running the inherited advertising job with the
 * caller's cancellation token. A static property fixes the item type; both constructors pass it to
 * the base class and GetPayloadProcessorType returns it.
 */
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
	public class ServerJobsAdvertisingProcessor : BaseQueueProcessor, IQueueProcessorType
	{
		public ServerJobsAdvertisingProcessor(UserSessionContextBase userSession) : base(userSession, GeneralQueueItemType) { }
		public ServerJobsAdvertisingProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter, GeneralQueueItemType) { }

		#region overriden methods from IQueueProcessor

		public override GeneralQueueItemType GetPayloadProcessorType()
		{
			return GeneralQueueItemType;
		}


		public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.ServerJobsAdvertising;


		public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			// The queue item's data is not read; whatever string the inherited job returns becomes
			// the processing result.
			return DoServerJobsAdvertising(cancellationToken);
		}

		public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			// Adds no extra finalization and uses the base behaviour as is.
			return base.FinalizeDataPayload(queueItem, cancellationToken);
		}

		#endregion
	}
}
