/*
 * Entity kinds numbered in declaration order from None (0), so Vehicle is 1 and entMailCentral 13.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum EntityType
    {
        None = 0,
        Vehicle,
        Sale,
        Opportunity,
        Contact,
        Trade,
        BuyerDealerId,
        VehicleExpense,
        SaleProduct,
        PartStocktake,
        AccPurchaseInvoice,
        AccSaleInvoice,
        entElbeLioDataSet,
        entMailCentral
    }
}
