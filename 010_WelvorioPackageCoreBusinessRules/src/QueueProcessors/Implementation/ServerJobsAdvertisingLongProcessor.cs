/*
 * Runs the long advertising server job when a ServerJobsAdvertisingLong queue item is processed.
 * Both constructors hand the static item type to the base class, and GetPayloadProcessorType
 * reports that same value, so registration and reporting agree.
 */
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
	public class ServerJobsAdvertisingLongProcessor : BaseQueueProcessor, IQueueProcessorType
	{
		public ServerJobsAdvertisingLongProcessor(UserSessionContextBase userSession) : base(userSession, GeneralQueueItemType) { }
		public ServerJobsAdvertisingLongProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter, GeneralQueueItemType) { }

		#region overriden methods from IQueueProcessor

		public override GeneralQueueItemType GetPayloadProcessorType()
		{
			return GeneralQueueItemType;
		}


		/// <summary>
		/// The property has the same name as its enum type, but the right-hand side still resolves
		/// to the enum member, so this is a fixed value and not a self-reference.
		/// </summary>
		public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.ServerJobsAdvertisingLong;


		public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			return DoServerJobsAdvertisingLong(cancellationToken);
		}

		public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
		{
			return base.FinalizeDataPayload(queueItem, cancellationToken);
		}

		#endregion
	}
}
