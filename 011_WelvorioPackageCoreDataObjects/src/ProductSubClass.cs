namespace Welvorio.Package.Core.DataObjects;

public enum ProductSubClass
{
    /// <summary>
    /// Zero stays as None so an unset field reads as no subclass.
    /// </summary>
    None = 0,
    PaymentProtectionInsurance = 4010
}
