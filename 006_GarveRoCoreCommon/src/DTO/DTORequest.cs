using System;

namespace GarveRo.Core.Common.DTO;

/// <summary>
///     Data transfer object is subject to change.  User must register a server side handler keyed to the requested EntityDataType
///     to handle this request on the framework layer.  Data is passed back as json to be converted to the calling type
/// </summary>
[Serializable()]
public class DTORequest
{
    /// <summary>
    /// Selects which registered server-side handler processes this request.
    /// </summary>
    public EntityDataType EntityDataType { get; set; }

    /// <summary>
    ///     The json serialized data
    /// </summary>
    public string EntityDataJson { get; set; }
}
