namespace GarveRo.Core.Common.DTO;

/// <summary>
/// The kind of work a general queue item carries; each queue processor handles one kind.
/// </summary>
public enum GeneralQueueItemType
{
    PushNotification,
    CreateNotification,
    ProcessDocumentSigning,
    ScheduleNotificationEmails,
    ServerJobsShort,
    ServerJobsLong,
    ServerJobsDaily,
    ServerJobsAdvertising,
    ServerJobsAdvertisingLong,
    ServerJobsAdvertisingTransactions,
    ServerJobsMarketingGenerate,
    ServerJobsTelvaRexGenerate,
    PribeLiaAccountSync,
    TestDriveProcessor,
    UpdgradeDatabase,
    VehicleImageMigration,
}
