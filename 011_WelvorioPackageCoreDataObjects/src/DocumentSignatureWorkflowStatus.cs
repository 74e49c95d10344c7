namespace Welvorio.Package.Core.DataObjects
{
    public enum DocumentSignatureWorkflowStatus
    {
        None = 0,
        Unknown = None,
        Draft,
        // The value the incomplete filters of DOSigningRequest ask for.
        Incomplete = 200,
        Complete,
        Cancelled,
        Revoked,
        DocumentSigningRequestRevoked = Revoked,
        // Members that the sale form (015 PassengerSaleForm) names, as DigitalSigningStatus.
        Completed = Complete,
        Expired = 15500
    }
}
