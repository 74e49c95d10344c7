/*
 * Names security flags, each a single bit (1, 2, 4, 8), so a value of 3 holds MustResetPassword
 * and MfaRequired together.
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum SecurityFlags
{
    [EnumMember]
    None = 0
    ,[EnumMember]
    MustResetPassword = 1
    ,[EnumMember]
    MfaRequired = 2
    ,[EnumMember]
    MfaAlwaysOff = 4
    ,[EnumMember]
    WelvorioSystem = 8
}
