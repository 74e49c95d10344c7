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
        VehiclePurchase
    }
}
