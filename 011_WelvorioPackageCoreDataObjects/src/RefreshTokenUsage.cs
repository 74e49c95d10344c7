/*
 * Picks whether a refresh token may be reused (0) or used once (10).
 */
using GarveRo.Core.DataObjects;
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum RefreshTokenUsage
{
    [EnumMember]
    ReUse = 0
    ,[EnumMember]
    OneTime = 10
}
