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
        DocumentSigningRequestRevoked = Revoked
    }
}
