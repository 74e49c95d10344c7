/*
 * Handles queue items of the ServerJobsTelvaRexGenerate type by running
 * DoServerJobsTelvaRexGenerateTasks from the base class and returning its result string unchanged.
 * Neither the item's data nor the cancellation token is passed on, so every item of this type
 * triggers the same work. Finalization is left to the base class.
 */
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
    public class ServerJobsTelvaRexGenerateProcessor : BaseQueueProcessor, IQueueProcessorType
    {
        #region constructors

        public ServerJobsTelvaRexGenerateProcessor(UserSessionContextBase userSession)
            : base(userSession, GeneralQueueItemType)
        { }

        public ServerJobsTelvaRexGenerateProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter, GeneralQueueItemType)
        { }

        #endregion

        #region queue processor methods

        public override GeneralQueueItemType GetPayloadProcessorType()
        {
            return GeneralQueueItemType;
        }

        /// <summary>
        /// Fixed type handed to both base constructors and returned by GetPayloadProcessorType.
        /// </summary>
        public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.ServerJobsTelvaRexGenerate;

        public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            return DoServerJobsTelvaRexGenerateTasks();
        }

        #endregion

        #region OBSOLETE
        public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            return base.FinalizeDataPayload(queueItem, cancellationToken);
        }

        #endregion
    }
}
