using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
public enum SaleInvoiceStatus
{
    /// <summary>
    /// None is 0. The other statuses use the same 1010, 2010 and 3010 spacing as purchase orders.
    /// </summary>
    [EnumMember]
    None = 0
    ,[EnumMember]
    Unpaid = 1010
    ,[EnumMember]
    Paid = 2010
    ,[EnumMember]
    Cancelled = 3010
    ,[EnumMember]
    Active = 4010,
    // Members that the business rules (010) name.
    Done,
    Outstanding,
    ToDo
}
