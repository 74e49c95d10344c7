/*
 * Processes ServerJobsAdvertisingTransactions queue items by calling the inherited
 * advertising-transactions job. The queue item type is held in one static property, which both
 * constructors and GetPayloadProcessorType use. Finalization falls through to the base class
 * unchanged.
 */
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
	public class ServerJobsAdvertisingTransactionsProcessor : BaseQueueProcessor, IQueueProcessorType
	{
		public ServerJobsAdvertisingTransactionsProcessor(UserSessionContextBase userSession) : base(userSession, GeneralQueueItemType) { }
		public ServerJobsAdvertisingTransactionsProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter, GeneralQueueItemType) { }

		#region overriden methods from IQueueProcessor

		public override GeneralQueueItemType GetPayloadProcessorType()
		{
			return GeneralQueueItemType;
		}


		public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.ServerJobsAdvertisingTransactions;


		public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			// Only the cancellation token is passed on, so any payload on the queue item has no
			// effect on this call.
			return DoServerJobsAdvertisingTransactions(cancellationToken);
		}

		public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			return base.FinalizeDataPayload(queueItem, cancellationToken);
		}

		#endregion
	}
}
