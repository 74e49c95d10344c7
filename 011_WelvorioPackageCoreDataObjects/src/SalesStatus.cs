namespace Welvorio.Package.Core.DataObjects;

public enum SalesStatus
{
    /// <summary>
    /// From Prospect onward each member is its own bit and can be combined. All is -1, which has
    /// every bit set, so it matches any combination.
    /// </summary>
    All = -1
    ,None = 0
    ,Prospect = 1
    ,VehiclePurchase = 2
    ,Reconditioning = 4
    ,Finance = 8
    ,Insurance = 16
    ,SaleExtras = 32
    ,IncludeGroups = 64
    ,AcceptWebOpport = 128
    ,HasServiceDepartment = 256
    ,CleanVehicleFee = 512,
    // Members that the business rules (010) name.
    SupplierChoice,
    Undefined,
    CleanVehicleWarehouse = 1024,
    // Supplier kinds that the sale product and trade-in views (012) name.
    Potential = 1 << 15,
    InStock = 1 << 16
}
