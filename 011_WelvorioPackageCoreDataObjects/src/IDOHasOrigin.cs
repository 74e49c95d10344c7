/*
 * Lets a data object expose its origin's id and type, plus a settable origin entity.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    public interface IDOHasOrigin
    {
        Guid OriginId { get; }
        DataObjectType OriginType { get; }
        DOBase OriginEntity { get; set; }
    }
}
