namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// None is zero, so an unset field means no request type.
    /// </summary>
    public enum SigningRequestType
    {
        None = 0,
        Sale = 10,
        Activity = 20,
        Vehicle = 30,
        // Members that the business rules (010) name.
        OpportunityActivity,
        VehiclePurchase,
        // Members that the signing dialog (012 DocumentSigningDialog) names: a sale's signing request
        // (its trade-in documents), a vehicle purchase's forms, and an invoice signing.
        TradeInForSale = Sale,
        VehiclePurchaseForms = VehiclePurchase,
        Invoices = 15500
    }
}
