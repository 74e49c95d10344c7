/*
 * Names a person's salutation: None is 0, Mr through Dr count 1 to 5, Other is 1000000, and NotSet
 * is another name for 0.
 */
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
public enum Salutation
{
    [EnumMember]
    None
    ,[EnumMember]
    Mr
    ,[EnumMember]
    Mrs
    ,[EnumMember]
    Ms
    ,[EnumMember]
    Miss
    ,[EnumMember]
    Dr
    ,[EnumMember]
    Other = 1_000_000
    // Member that the business rules (010) name.
    ,NotSet = None
}
