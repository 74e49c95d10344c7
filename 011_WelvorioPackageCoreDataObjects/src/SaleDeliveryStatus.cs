/*
 * Marks a sale as undelivered (0) or delivered (10).
 */
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
public enum SaleDeliveryStatus
{
    [EnumMember]
    Undelivered = 0
    ,[EnumMember]
    Delivered = 10
}
