namespace Welvorio.Package.Core.DataObjects;

public enum SaleType
{
    /// <summary>
    /// Retail is 0 and therefore the default sale type.
    /// </summary>
    Retail = 0,
    Wholesale = 1,
    // Members that the business rules (010) name.
    Trade,
    // Members that the sale views (012) name.
    Counter,
    // Members that the signing dialog (012 DocumentSigningDialog) names: a retail sale, where one
    // vehicle changes hands, and a wholesale (drive-out) sale, where two are exchanged.
    NormalInput = Retail,
    DriveOutInput = Wholesale,
    // Members that the sale forms (015 Sale) name.
    Sales = Retail,
    Person = 15500,
    Company = 15501,
    Undefined = 15502
}
