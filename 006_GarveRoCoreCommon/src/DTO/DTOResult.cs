using System;

namespace GarveRo.Core.Common.DTO;

/// <summary>
///     Contains information for a result being returned from framework core dtorequest server side listeners
/// </summary>
[Serializable()]
public class DTOResult
{
    public ResultType ResultStatusType { get; set; }

    /// <summary>
    /// Identifies the type EntityDataJson should be deserialized into.
    /// </summary>
    public EntityDataType EntityType { get; set; }

    /// <summary>
    ///     The json serialized data
    /// </summary>
    public string EntityDataJson { get; set; }
}
