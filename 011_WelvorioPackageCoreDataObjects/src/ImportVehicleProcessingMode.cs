namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is All, so an unset setting imports every vehicle.
    /// </summary>
    public enum ImportVehicleProcessingMode
    {
        All = 0,
        NewVehiclesOnly = 100,
        Shipping = 1000,
        // Members that the business rules (010) name.
        OfflinePriceGuide,
        OfflineWorkflow,
        PartnerPortal,
        Update,
        UpdateAll
    }
}
