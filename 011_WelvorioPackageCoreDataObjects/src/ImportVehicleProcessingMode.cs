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
        UpdateAll,
        // Members that the purchased vehicles import form (015 ImportPurchasedVehiclesForm) names:
        // the usual processing, and suppliers whose holds are archived or removed vehicles.
        Normal = All,
        Archive = 14501,
        Removed = 14502
    }
}
