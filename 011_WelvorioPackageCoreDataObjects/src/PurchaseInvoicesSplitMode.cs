/*
 * Chooses how purchase invoices are split; Units has no explicit value, so it is 101, one past
 * Vehicle's 100.
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum PurchaseInvoicesSplitMode
{
    [EnumMember]
    SystemDefault = 0,
    [EnumMember]
    Vehicle = 100,
    // Members that the business rules (010) name.
    Units
}
