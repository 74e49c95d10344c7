namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// State of a vehicle's car check data (BRVehicle.GetCarCheckDataStatus).
    /// </summary>
    public enum CarCheckDataStatus
    {
        NotAvailable = 0,
        CleanDataUnknown,
        DataGoodGreen,
        DataWarningRed,
        DataExpired
    }

    /// <summary>
    /// Whether a vehicle's car check can be published with its advert (BRVehicle.GetCarCheckPublishStatus).
    /// </summary>
    public enum CarCheckPublishStatus
    {
        NotReady = 0,
        AutoPublish
    }
}
