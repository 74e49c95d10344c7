namespace Welvorio.Package.Core.DataObjects
{
    public enum DocumentSignatureQueueStatus
    {
        NotQueued = 0,
        Idle,
        Check,
        ClientNotified,
        GenerateDocumentTimeOut,
        Failed,
        Fail = Failed,
        Abandoned
    }
}
