/*
 * Records New Zealand residency; the added No, NotSet and Yes follow NotNZResident's 20 as 21, 22
 * and 23.
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
[SimpleEnum]
public enum ResidencyStatus
{
    [EnumMember]
    None = 0
    ,[EnumMember]
    NZResident = 10
    ,[EnumMember]
    NotNZResident = 20,
    // Members that the business rules (010) name.
    No,
    NotSet,
    Yes
}
