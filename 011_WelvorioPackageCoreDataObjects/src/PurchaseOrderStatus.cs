using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
public enum PurchaseOrderStatus
{
    /// <summary>
    /// None is 0 and marks a status that was never set. The others are spaced to leave room for
    /// insertions.
    /// </summary>
    [EnumMember]
    None = 0
    ,[EnumMember]
    Pending = 1010
    ,[EnumMember]
    Approved = 2010
    ,[EnumMember]
    Cancelled = 3010,
    // Members that the business rules (010) name.
    Archived,
    Done,
    ToDo,
    // Members that the administration views (012) name.
    [EnumMember]
    Issued,
    [EnumMember]
    New
}
