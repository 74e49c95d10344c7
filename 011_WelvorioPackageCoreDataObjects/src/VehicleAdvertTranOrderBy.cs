namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero means no ordering.
    /// </summary>
    public enum VehicleAdvertTranOrderBy
    {
        None = 0,

        Vehicle = 1000,
        StartDate = 1100,
        Impressions = 1200,
        Clicks = 1300,
        Spend = 1400,
        // Members that the business rules (010) name.
        PostedOn
    }


}
