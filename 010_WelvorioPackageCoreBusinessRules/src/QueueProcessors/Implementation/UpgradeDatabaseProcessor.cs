/*
 * Runs a database upgrade when its queue item is processed, and ignores the item's data and the
 * cancellation token. ProcessDataPayload builds BRUpgrade with the processor's session and
 * connection adapter, then calls DoUpgrade with new progress metadata and a progress handler. It
 * returns an empty string once DoUpgrade returns, and exceptions are not caught here, so they
 * reach the caller.
 */
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
    public class UpgradeDatabaseProcessor : BaseQueueProcessor, IQueueProcessorType
    {
        #region constructors

        public UpgradeDatabaseProcessor(UserSessionContextBase userSession)
            : base(userSession, GeneralQueueItemType)
        { }

        public UpgradeDatabaseProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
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
        public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.UpdgradeDatabase;

        public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            var upgradeManager = new BRUpgrade(this.CurrentUserSession, CurrentConnectionAdapter);
            var brEnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
            var dbProgressMetaData = new DOProgressMetaData();
            // Wraps the private handler in a delegate so that DoUpgrade can raise progress events
            // to this instance.
            var progressEvent = new ProgressEventHandler(this.ProgressEventHandler);
            upgradeManager.DoUpgrade(dbProgressMetaData, progressEvent);
            return string.Empty;
        }

        private void ProgressEventHandler(object sender, ProgressEventArgs e)
        {
            var maximum = e.Maximum;
        }

        /// <summary>
        /// Finalization is passed to the base class unchanged.
        /// </summary>
        public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            return base.FinalizeDataPayload(queueItem, cancellationToken);
        }

        #endregion
    }
}
