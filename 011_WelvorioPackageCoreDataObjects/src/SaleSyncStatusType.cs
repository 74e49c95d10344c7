/*
 * Names sale sync statuses; All is -1, and Accepted, Finalized and InProgress reuse SaleStatus's
 * 0, 1 and 2.
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
[SimpleEnum]
public enum SaleSyncStatusType
{
    [EnumMember]
    All = -1
    ,[EnumMember]
    Accepted = 0
    ,[EnumMember]
    Finalized = 1
    ,[EnumMember]
    InProgress = 2
    ,[EnumMember]
    AcceptedOrFinalized = 3,
    // Members that the business rules (010) name.
    AfterClientCreatedRecord,
    /// <summary>
    /// AfterClientCreatedRecord follows AcceptedOrFinalized as 4, so this one is 5.
    /// </summary>
    AfterClientSolidCreatedRecord
}
