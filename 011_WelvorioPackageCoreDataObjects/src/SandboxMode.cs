/*
 * Chooses a sandbox mode, Normal (0) through ReadOnly (300).
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum SandboxMode
{
    [EnumMember]
    Normal = 0
    ,[EnumMember]
    Local = 100
    ,[EnumMember]
    Shared = 200
    ,[EnumMember]
    ReadOnly = 300,
    // Members that the business rules (010) name.
    Disabled,
    /// <summary>
    /// Disabled follows ReadOnly as 301, so Enabled is 302.
    /// </summary>
    Enabled
}
