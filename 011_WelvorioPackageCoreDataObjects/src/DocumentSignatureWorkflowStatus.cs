namespace Welvorio.Package.Core.DataObjects
{
    public enum DocumentSignatureWorkflowStatus
    {
        None = 0,
        Unknown = None,
        Draft,
        Incomplete,
        Complete,
        Cancelled,
        Revoked,
        DocumentSigningRequestRevoked = Revoked,
        // Members that the sale form (015 PassengerSaleForm) names, as DigitalSigningStatus.
        Completed = Complete,
        Expired = 15500
    }
}
