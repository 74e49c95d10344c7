/*
 * Misc group-by choices, banded numerically: sale members from 1000, sale finance at 1810, vehicle
 * members from 2000 to 2810.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum MiscGroupBy
    {
        None = 0,

        SaleSalesperson = 1000,
        SaleBusManager = 1002,
        SaleReferralMethod = 1010,

        SaleFinanceSupplier = 1810,

        VehicleManufacturer = 2000,
        VehicleManuYear = 2010,
        VehicleBodyStyle = 2020,
        VehicleEngineSize = 2030,

        VehiclePurchaseType = 2710,
        VehicleRetailPrice = 2810
    }
}
