/*
 * Sets when a sale agreement shows insurance: never (0), when supplier differs from financier
 * (1000), or always (1000000).
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum SaleAgreementInsuranceDisplayMode
{
    [EnumMember]
    NeverDisplay = 0
    ,[EnumMember]
    DisplayIfSupplierIsDifferentFromFinancier = 1_000
    ,[EnumMember]
    AlwaysDisplay = 1_000_000
}
