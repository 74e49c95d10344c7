/*
 * Runs the daily server job for queue items of type ServerJobsDaily. The static
 * GeneralQueueItemType property supplies the type to both constructors and to
 * GetPayloadProcessorType. ProcessDataPayload ignores the item and returns the inherited job's
 * result, and finalization is the base behaviour.
 */
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
	public class ServerJobsDailyProcessor : BaseQueueProcessor, IQueueProcessorType
	{
		public ServerJobsDailyProcessor(UserSessionContextBase userSession) : base(userSession, GeneralQueueItemType) { }
		public ServerJobsDailyProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter, GeneralQueueItemType) { }

		#region overriden methods from IQueueProcessor

		public override GeneralQueueItemType GetPayloadProcessorType()
		{
			return GeneralQueueItemType;
		}


		public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.ServerJobsDaily;


		/// <summary>
		/// The item argument is unused here; cancellation reaches the inherited job only through
		/// the token.
		/// </summary>
		public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			//converts the generic process items to the specific task
			return DoServerJobsDaily(cancellationToken);
		}

		public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			return base.FinalizeDataPayload(queueItem, cancellationToken);
		}
		#endregion
	}
}
