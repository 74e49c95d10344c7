namespace Welvorio.Package.Core.DataObjects;

public enum SaleVehicleType
{
    /// <summary>
    /// Sale is 0 and Purchase is 1, so the default is Sale.
    /// </summary>
    Sale = 0,
    Purchase = 1,
    // Members that the business rules (010) name. Their CreateSale/CreateSaleVehicle name the line the
    // customer buys (priced at retail) Buy and the one they sell in (the trade-in check) Sell: the sale's
    // Sale and Purchase lines. The members after them keep their values.
    Buy = Sale,
    Incoming = 3,
    Matched,
    Normal,
    Sell = Purchase,
    SpecialPurchase = 7,
    Trade,
    Vehicle,
    Sold = Sale,
    // Members that the sale forms (015 Sale) name.
    Exchange = Trade,
    // The quote form's stock vehicle line: the sale line.
    Inventory = Sale,
    // The finance application form's stock vehicle line (its Add Vehicle and Remove Vehicle): the sale line, which its
    // vehicle view lists.
    Part = Sale
}
