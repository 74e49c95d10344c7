/*
 * Grouping keys for vehicle lists. The explicit keys are spaced 10 or more apart, and the later
 * names continue implicitly from 501.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleGroupBy
    {
        None = 0,
        Dealership = 40,

        BodyStyle = 60,

        PurchaseType = 100,
        Appraiser = 110,

        Salesperson = 140,

        Supplier = 240,

        VesselVoyage = 340,

        VehicleAgeing = 430,
        PriceRange = 440,

        VehicleStatus = 450,
        VehicleMake = 460,
        VehicleMakeModel = 470,
        VehicleMakeModelVariant = 480,
        VehicleEngineType = 490,
        VehicleFuelType = 500,
        // Members that the business rules (010) name.
        Company,
        EngineType,
        FuelType,
        Make,
        MakeModel,
        MakeModelVariant,
        Status,
        SupplierNameOrTrade,
        VehicleAgeingCategory
    }

}
