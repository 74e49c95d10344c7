/*
 * Runs an account data pull from PribeLia for the current session whenever a queue item of this
 * type is processed, and ignores the item's data. ProcessDataPayload creates an advertising
 * manager with the current session and the queue's cancellation token, then asks it to sync
 * accounts. Any exception is turned into text by GetExceptionDetails and returned, so an empty
 * string means the pull finished and a non-empty one carries the failure.
 */
using System;
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.BusinessRules.Advertising.Implementation;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
    /// <summary>
    /// Queue processor that pulls account data from PribeLia for the current session's company.
    /// </summary>
    public class PribeLiaAccountSyncProcessor : BaseQueueProcessor, IQueueProcessorType
    {
        #region constructors

        public PribeLiaAccountSyncProcessor(UserSessionContextBase userSession)
            : base(userSession, GeneralQueueItemType)
        { }

        public PribeLiaAccountSyncProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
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
        public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.PribeLiaAccountSync;

        public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            string returnString = string.Empty;
            try
            {
                // The first constructor argument is passed as null, and the queue's cancellation
                // token is passed along with the session.
                AdvertisingManagerPribeLia advertisingManagerPribeLia = new AdvertisingManagerPribeLia(null, CurrentUserSession, cancellationToken);
                advertisingManagerPribeLia.PerformDataSyncPull(PribeLiaConfigSettings.SyncAccount);
            }
            catch (Exception ex)
            {
                returnString += GetExceptionDetails(ex);
            }
            return returnString;
        }

        public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            return base.FinalizeDataPayload(queueItem, cancellationToken);
        }
        #endregion
    }
}
