namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The service an extension is asked to run (ExtensionBase.RunService, BRInterface.RunExtensionSpec).
    /// </summary>
    public enum ExtenServiceType
    {
        GenericPurpose = 0,
        AccExportItem,
        BusinessRuleScript,
        Download,
        ExportAccData,
        ExportAccSource,
        ExportLookupSelect,
        ExportPostRun,
        ExportVehicles,
        ExportVehiclesValidate,
        ExtenLookupExport,
        ExtenLookupImport,
        ExtenLookupImportDetail,
        ExtenUtility,
        Generator,
        ImportPurchasedVehicles,
        IntegrationImportPurchasedVeh,
        ListingAgentExport,
        ListingAgentValidate,
        PublishToListingAgent,
        QueryRemoteSite,
        RetrieveSelect,
        SearchVehicleImpHolds,
        SubscriptionProcessing,
        Upload,
        VehicleSupplierImportPurchasedVehicles,
        ViewExport,
        // The vehicle form's MotorWeb load and restore: the vehicle information extensions' retrieve
        // (the record copied onto the vehicle) and query of the remote site (its web page).
        VehicleAutoEdition = RetrieveSelect,
        VehicleDirect = QueryRemoteSite
    }
}
