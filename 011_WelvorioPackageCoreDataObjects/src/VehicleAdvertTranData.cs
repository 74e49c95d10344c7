namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Load options; zero loads nothing extra.
    /// </summary>
    public enum VehicleAdvertTranData
    {
        None = 0,
        VehicleAdverts = 1,
        // Members that the business rules (010) name.
        VehicleAdvert

    }

}
