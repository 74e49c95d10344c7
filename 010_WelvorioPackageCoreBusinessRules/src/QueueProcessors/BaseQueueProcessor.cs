using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors
{
    /// <summary>
    /// A server queue processor: the server rules run for one queue item type.
    /// </summary>
    public abstract class BaseQueueProcessor : BRServer, IQueueProcessorType
    {
        protected BaseQueueProcessor(UserSessionContextBase userSession, GeneralQueueItemType queueItemType)
            : this(userSession, null, queueItemType)
        {
        }

        protected BaseQueueProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, GeneralQueueItemType queueItemType)
            : base(userSession, connectionAdapter)
        {
            QueueItemType = queueItemType;
        }

        /// <summary>
        /// The item type given at construction.
        /// </summary>
        public GeneralQueueItemType QueueItemType { get; private set; }

        public abstract GeneralQueueItemType GetPayloadProcessorType();

        public abstract string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken);

        /// <summary>
        /// Nothing to finalize unless a processor adds it; the result is empty.
        /// </summary>
        public virtual string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            return string.Empty;
        }
    }
}
