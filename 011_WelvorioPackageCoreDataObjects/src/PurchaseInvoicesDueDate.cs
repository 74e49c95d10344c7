/*
 * Chooses when purchase invoices fall due; TwentiethOfNextMonth has no explicit value, so it is
 * 101, one past FollowingMonth20th.
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum PurchaseInvoicesDueDate
{
    [EnumMember]
    SystemDefault = 0,
    [EnumMember]
    FollowingMonth20th = 100,
    // Members that the business rules (010) name.
    TwentiethOfNextMonth
}
