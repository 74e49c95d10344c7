/*
 * Runs the long server job for ServerJobsLong queue items and otherwise matches the other server
 * job processors. A static item type feeds both base constructors and GetPayloadProcessorType, and
 * finalization is inherited.
 */
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
	public class ServerJobsLongProcessor : BaseQueueProcessor, IQueueProcessorType
	{
		public ServerJobsLongProcessor(UserSessionContextBase userSession) : base(userSession, GeneralQueueItemType) { }
		public ServerJobsLongProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter, GeneralQueueItemType) { }

		#region overriden methods from IQueueProcessor

		public override GeneralQueueItemType GetPayloadProcessorType()
		{
			return GeneralQueueItemType;
		}

		/// <summary>
		/// The property's name equals its enum type, so C# resolves
		/// GeneralQueueItemType.ServerJobsLong to the enum member. The constructor initializers
		/// above read this value.
		/// </summary>
		public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.ServerJobsLong;


		public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			//converts the generic process items to the specific task
			return DoServerJobsLong(cancellationToken);
		}

		public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			return base.FinalizeDataPayload(queueItem, cancellationToken);
		}

		#endregion
	}
}
