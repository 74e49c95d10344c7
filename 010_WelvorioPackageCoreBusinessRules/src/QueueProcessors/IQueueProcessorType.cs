/*
 * Contract for a queue processor: it reports the GeneralQueueItemType it handles, then processes
 * and finalizes a queue item's payload, each returning a string.
 */
namespace Welvorio.Package.Core.BusinessRules.QueueProcessors
{
    public interface IQueueProcessorType
    {
        GarveRo.Core.Common.DTO.GeneralQueueItemType GetPayloadProcessorType();
        string ProcessDataPayload(
            GarveRo.Core.Common.DTO.DTOGeneralQueueItem queueItem,
            System.Threading.CancellationToken cancellationToken
        );

        string FinalizeDataPayload(
            GarveRo.Core.Common.DTO.DTOGeneralQueueItem queueItem,
            System.Threading.CancellationToken cancellationToken
        );
    }
}
