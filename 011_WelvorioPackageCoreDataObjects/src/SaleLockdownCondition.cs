/*
 * Chooses when a sale locks, Never (0) through WhenCreatedPlus90Days (400).
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum SaleLockdownCondition
{
    [EnumMember]
    Never = 0
    ,[EnumMember]
    WhenCreated = 100
    ,[EnumMember]
    WhenFinalized = 200
    ,[EnumMember]
    WhenCreatedPlus30Days = 300
    ,[EnumMember]
    WhenCreatedPlus90Days = 400,
    // Members that the business rules (010) name.
    Approved,
    /// <summary>
    /// Counting on from Approved's 401, COMPLETED and Completed are distinct values, 402 and 403,
    /// up to _90DAYS at 408.
    /// </summary>
    COMPLETED,
    Completed,
    MonthPassed,
    PAYOUTAPPROVED,
    TwoMonthsPassed,
    _30DAYS,
    _90DAYS
}
