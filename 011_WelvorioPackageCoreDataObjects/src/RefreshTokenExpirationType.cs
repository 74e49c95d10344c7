/*
 * Picks how a refresh token expires, absolute (0) or sliding (10); both values are data contract
 * members.
 */
using GarveRo.Core.DataObjects;
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum RefreshTokenExpirationType
{
    [EnumMember]
    Absolute = 0
    ,[EnumMember]
    Sliding = 10
}
