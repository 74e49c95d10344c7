namespace Welvorio.Package.Core.DataObjects;

public enum ProductSubClass
{
    /// <summary>
    /// Zero stays as None so an unset field reads as no subclass.
    /// </summary>
    None = 0,
    PaymentProtectionInsurance = 4010,
    // Members that the business rules (010) name.
    AddOnPacks,
    AddOns,
    PaymentProtectionHealthAndCredit,
    PaymentRepayment,
    Service_WarrantySCH_Admin,
    // Members that the administration views (012) name.
    CycleInsurance,
    // Members that the sale forms (015 Sale) name.
    Undefined = None,
    Unspecified = None,
    // Member that the product family list step (015 Administration/ProductFamily) names.
    FeeEnterpriseAppend = 15600,
    // Member that the extension settings (012 ExtensionParams) name.
    General = None
}
