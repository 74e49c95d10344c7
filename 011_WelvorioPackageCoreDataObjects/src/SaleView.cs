/*
 * Names sale views, from None (0) through SaleDelivery (700), with NoSales at 1000000.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum SaleView
{
    [EnumMember]
    None = 0

    ,[EnumMember]
    MyRecentSales = 200
    ,[EnumMember]
    AllRecentSales = 210
    ,[EnumMember]
    MoneyOutstanding = 400
    ,[EnumMember]
    SaleAnalysis = 500

    ,[EnumMember]
    NonFinalisedSales = 600
    ,[EnumMember]
    InProgressSales = 610
    ,[EnumMember]
    SaleDelivery = 700

    ,[EnumMember]
    [Description("NoSales")]
    NoSales = 1_000_000,
    // Members that the business rules (010) name.
    TradeSale = 2000001,
    /// <summary>
    /// Follows TradeSale's 2000001 as 2000002.
    /// </summary>
    TradeSaleByDeliveryStart,
    /// <summary>
    /// Basic and EntitySale sit just above NoSales, at 1000001 and 1000002, without EnumMember.
    /// </summary>
    Basic = 1000001, EntitySale = 1000002
}
