namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Load options; zero loads nothing extra.
    /// </summary>
    public enum VehicleAdvertTranData
    {
        None = 0,
        VehicleAdverts = 1,

    }

}
