using System;

namespace GarveRo.Core.Common.DTO;

/// <summary>
///     This message is used to store requests we need to handle the autnomously in the TimerManager
/// </summary>
[Serializable()]
public class DTOGeneralQueueItem
{
    /// <summary>
    /// RequestDescription, RequeueTask, ExpireAccounts and HasMessageLock are not set here and
    /// start as null or false until assigned.
    /// </summary>
    public DTOGeneralQueueItem(GeneralQueueItemType messageType, Guid dzAccountKey, Guid requestedById, string itemData)
    {
        RequestedById = requestedById;
        ItemType = messageType;
        ItemData = itemData;
        DzAccountKey = dzAccountKey;
    }

    /// <summary>
    ///     The owner of this request
    /// </summary>
    public Guid RequestedById { get; set; }

    /// <summary>
    ///     The type of queue message
    /// </summary>
    public GeneralQueueItemType ItemType { get; set; }

    /// <summary>
    ///     The data for the queue message passed in the body
    /// </summary>
    public string ItemData { get; set; }

    /// <summary>
    ///     Description of the request to get completed
    /// </summary>
    public string RequestDescription { get; set; }

    /// <summary>
    ///     True to requeue the request to maybe run again (for requests that will take longer than 30 seconds as a timeout
    ///     occurs)
    /// </summary>
    public bool RequeueTask { get; set; }

    /// <summary>
    /// Set from the dzAccountKey constructor argument; note the parameter order puts it before
    /// requestedById.
    /// </summary>
    public Guid DzAccountKey { get; set; }

    /// <summary>
    ///     Flag that when set will expire rate plan accounts
    /// </summary>
    /// <value>True to expire Rate Plan Accounts</value>
    public bool ExpireAccounts { get; set; }

    /// <summary>
    ///     If the message was retrieved using a message lock
    /// </summary>
    /// <value>True if the message has a lock</value>
    public bool HasMessageLock { get; set; }
}
