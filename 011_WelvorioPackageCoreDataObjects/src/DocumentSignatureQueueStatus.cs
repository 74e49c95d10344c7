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
        Abandoned,
        // Members that the sale views (012) name.
        ReactCommunicationError,
        ReactSignatureError
    }
}
