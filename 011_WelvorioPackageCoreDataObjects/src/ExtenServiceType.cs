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
        VehicleAutoEdition,
        VehicleDirect,
        VehicleSupplierImportPurchasedVehicles,
        ViewExport
    }
}
