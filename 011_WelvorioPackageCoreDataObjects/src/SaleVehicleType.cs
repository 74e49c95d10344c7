namespace Welvorio.Package.Core.DataObjects;

public enum SaleVehicleType
{
    /// <summary>
    /// Sale is 0 and Purchase is 1, so the default is Sale.
    /// </summary>
    Sale = 0,
    Purchase = 1,
    // Members that the business rules (010) name.
    Buy,
    Incoming,
    Matched,
    Normal,
    Sell,
    SpecialPurchase,
    Trade,
    Vehicle,
    Sold = Sale,
    // Members that the sale forms (015 Sale) name.
    Exchange = Trade,
    Inventory = 15500,
    Part = 15501
}
