/*
 * Runs the short server job when a ServerJobsShort queue item is processed. Both constructors pass
 * the static item type to the base class, one of them also supplying an explicit connection
 * adapter. GetPayloadProcessorType returns the same value.
 */
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
	public class ServerJobsShortProcessor : BaseQueueProcessor, IQueueProcessorType
	{
		public ServerJobsShortProcessor(UserSessionContextBase userSession) : base(userSession, GeneralQueueItemType) { }
		public ServerJobsShortProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter, GeneralQueueItemType) { }

		#region overriden methods from IQueueProcessor

		public override GeneralQueueItemType GetPayloadProcessorType()
		{
			return GeneralQueueItemType;
		}


		public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.ServerJobsShort;

		public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			// Ignores the item's data, forwards the token, and returns the inherited job's result
			// as is.
			return DoServerJobsShort(cancellationToken);
		}

		public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			return base.FinalizeDataPayload(queueItem, cancellationToken);
		}

		#endregion
	}
}
