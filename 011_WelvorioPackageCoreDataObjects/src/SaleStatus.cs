using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
[SimpleEnum]
public enum SaleStatus
{
    /// <summary>
    /// All is -1, which keeps it outside the real statuses 0 to 2 and lets it act as a filter
    /// meaning every status.
    /// </summary>
    [EnumMember]
    All = -1
    ,[EnumMember]
    Accepted = 0
    ,[EnumMember]
    Finalized = 1
    ,[EnumMember]
    InProgress = 2,
    // Members that the business rules (010) name.
    Approved,
    Complete,
    Completed,
    Live,
    OnLoan,
    Orderpad,
    Pending,
    // Members that the sale forms (015 Sale) name.
    Closed = Finalized,
    Finance = 15500
}
