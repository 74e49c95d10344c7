/*
 * Chooses the sale sort key; AccountingDate, DaysInStock and StockId continue from
 * VehicleStockNo's 1300 as 1301, 1302 and 1303.
 */
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
public enum SaleOrderBy
{
    [EnumMember]
    None = 0
    ,[EnumMember]
    SaleDate = 1_100
    ,[EnumMember]
    EffectiveAccountingDate = 1_200
    ,[EnumMember]
    VehicleStockNo = 1_300,
    // Members that the business rules (010) name.
    AccountingDate,
    DaysInStock,
    StockId
}
