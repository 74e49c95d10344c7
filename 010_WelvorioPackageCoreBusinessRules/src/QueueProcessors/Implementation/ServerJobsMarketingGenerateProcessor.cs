/*
 * Processes ServerJobsMarketingGenerate queue items by running the inherited job that generates
 * marketing tasks. The item type comes from one static property shared by both constructors and
 * GetPayloadProcessorType, so the processor always reports the type it was constructed with.
 */
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
	public class ServerJobsMarketingGenerateProcessor : BaseQueueProcessor, IQueueProcessorType
	{
		public ServerJobsMarketingGenerateProcessor(UserSessionContextBase userSession) : base(userSession, GeneralQueueItemType) { }
		public ServerJobsMarketingGenerateProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter, GeneralQueueItemType) { }

		#region overriden methods from IQueueProcessor

		public override GeneralQueueItemType GetPayloadProcessorType()
		{
			return GeneralQueueItemType;
		}


		public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.ServerJobsMarketingGenerate;


		/// <summary>
		/// The queue item is not inspected; the token is forwarded and the job's returned string is
		/// passed back unchanged.
		/// </summary>
		public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			//converts the generic process items to the specific task
			return DoServerJobsMarketingGenerateTasks(cancellationToken);
		}

		public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			return base.FinalizeDataPayload(queueItem, cancellationToken);
		}

		#endregion
	}
}
