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
        ReactSignatureError,
        // Members that the sale form (015 PassengerSaleForm) names.
        Completed = 15500,
        Cancelled = 15501
    }
}
