/*
 * Chooses the field sales are grouped by, from None (0) through SaleType (1200), each explicit
 * member marked EnumMember.
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum SaleGroupBy
{
    [EnumMember]
    None = 0
    ,[EnumMember]
    Dealership = 40
    ,[EnumMember]
    Salesperson = 100
    ,[EnumMember]
    BusinessManager = 120
    ,[EnumMember]
    VehicleSupplier = 200
    ,[EnumMember]
    CustomField1 = 300
    ,[EnumMember]
    MakeModel = 400
    ,[EnumMember]
    MakeModelVariant = 420
    ,[EnumMember]
    SaleStatus = 500
    ,[EnumMember]
    DeliveryStatus = 600
    ,[EnumMember]
    ReferralMethod = 700
    ,[EnumMember]
    PurchaseType = 800
    ,[EnumMember]
    VehicleAppraisedBy = 900
    ,[EnumMember]
    Financier = 1_000
    ,[EnumMember]
    VehicleBodyStyle = 1_100
    ,[EnumMember]
    SaleType = 1200,
    // Members that the business rules (010) name.
    Appraiser,
    /// <summary>
    /// Appraiser is 1201, one past SaleType, and each later member adds one, ending at UserGroup
    /// 1209; none of these carry EnumMember.
    /// </summary>
    BodyStyle,
    Company,
    Delivery,
    Model,
    ModelVariant,
    SalesPerson,
    Status,
    UserGroup
}
