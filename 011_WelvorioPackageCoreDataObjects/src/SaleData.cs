/*
 * Names parts of a sale; each explicit member is one bit, 1 through 64.
 */
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
public enum SaleData
{
    [EnumMember]
    None = 0
    ,[EnumMember]
    Customer = 1
    ,[EnumMember]
    Vehicles = 2
    ,[EnumMember]
    Finance = 4
    ,[EnumMember]
    Products = 8
    ,[EnumMember]
    VehicleSupplier = 16
    ,[EnumMember]
    Payments = 32
    ,[EnumMember]
    Opportunity = 64,
    // Members that the business rules (010) name.
    Customers,
    /// <summary>
    /// Counted on from Opportunity: Customers is 65 and DealStructureDetails 66, bit patterns equal
    /// to Opportunity|Customer and Opportunity|Vehicles.
    /// </summary>
    DealStructureDetails,
    OpportunityDetails,
    PrimarySalePartiesVehicle,
    PrimarySaleVehicle,
    SaleFinance,
    SelectForVehicle,
    VehicleProduct
}
