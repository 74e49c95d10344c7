namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero means no grouping.
    /// </summary>
    public enum VehicleAdvertTranGroupBy
    {
        None = 0,
        Vehicle = 1000,
        Channel = 1100,
        // Members that the business rules (010) name.
        Service
    }
}
