/*
 * Gathers the vehicle form's menu and tab action command strings as public constants in one static
 * class, so menus, tabs and the form's handler share one spelling per command. Most values equal
 * their member names; the colour, trim, seat, sunroof, tyre and wheel add-new entries carry
 * Vehicle-prefixed values instead, so a literal of the member name would not match them. Being
 * public const, each value is copied into calling assemblies at build time, so a changed value
 * reaches another project only once that project is rebuilt.
 */
namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Command names of the vehicle form's menus and of its tabs' add-new and lookup actions; the
    /// vehicle form (015 VehicleFormBase) compares them in its command handler. The exterior and
    /// interior add-new ones hold the commands that the passenger vehicle tabs raise and compare in
    /// Bind; the others are their own names.
    /// </summary>
    public static class UIMenuItems
    {
        /// <summary>
        /// No two values in this class are equal; a string compare can tell commands apart only
        /// while that holds, so check a new value against the list before adding it.
        /// </summary>
        public const string AITextGenerator = "AITextGenerator";
        public const string BodyStyleNew = "BodyStyleNew";
        public const string CheckLoad = "CheckLoad";
        /// <summary>
        /// CheckLoadDataOnly and CheckRestore are separate strings from CheckLoad, so each needs
        /// its own match.
        /// </summary>
        public const string CheckLoadDataOnly = "CheckLoadDataOnly";
        public const string CheckRestore = "CheckRestore";
        public const string ConstructionTypeNew = "ConstructionTypeNew";
        public const string CostsApplyRoadUser = "CostsApplyRoadUser";
        public const string CountryNew = "CountryNew";
        public const string CreatePurchaseOrder = "CreatePurchaseOrder";
        public const string DeliveryPortNew = "DeliveryPortNew";
        /// <summary>
        /// The five DigitalCarSign commands share a prefix but are distinct values, one per action
        /// on a signing request.
        /// </summary>
        public const string DigitalCarSignCreateNewRequest = "DigitalCarSignCreateNewRequest";
        public const string DigitalCarSignPreviewFile = "DigitalCarSignPreviewFile";
        public const string DigitalCarSignResendRequest = "DigitalCarSignResendRequest";
        public const string DigitalCarSignRevokeActiveSigningRequest = "DigitalCarSignRevokeActiveSigningRequest";
        public const string DigitalCarSignViewActiveSigningRequest = "DigitalCarSignViewActiveSigningRequest";
        public const string DriveSystemNew = "DriveSystemNew";
        public const string EngineLayoutNew = "EngineLayoutNew";
        public const string EngineManuNew = "EngineManuNew";
        public const string EngineTypeNew = "EngineTypeNew";
        /// <summary>
        /// The value differs from the name: a tab raising "VehicleExtColor2" matches
        /// ExteriorColour2New, while the text "ExteriorColour2New" would match nothing here.
        /// </summary>
        public const string ExteriorColour2New = "VehicleExtColor2";
        public const string ExteriorColourNew = "VehicleExtColor1";
        public const string FuelType1New = "FuelType1New";
        /// <summary>
        /// FuelType1New and FuelType2New differ only in the digit.
        /// </summary>
        public const string FuelType2New = "FuelType2New";
        public const string Inbox = "Inbox";
        /// <summary>
        /// Same pattern for the interior: InteriorColourNew is "VehicleIntColor1" and
        /// InteriorTrimNew is "VehicleIntTrim".
        /// </summary>
        public const string InteriorColourNew = "VehicleIntColor1";
        public const string InteriorTrimNew = "VehicleIntTrim";
        public const string LoadTraderAcquisition = "LoadTraderAcquisition";
        public const string ManufacturerNew = "ManufacturerNew";
        public const string MenuActivities = "MenuActivities";
        public const string MenuDocuments = "MenuDocuments";
        public const string MenuExportItems = "MenuExportItems";
        public const string MenuProfit = "MenuProfit";
        public const string MenuTasks = "MenuTasks";
        public const string ModelNew = "ModelNew";
        public const string MotorWebLoad = "MotorWebLoad";
        public const string MotorWebRestore = "MotorWebRestore";
        public const string OpenCompany = "OpenCompany";
        public const string PerformTraderAcquisitionReversalIdentification = "PerformTraderAcquisitionReversalIdentification";
        public const string ReconditionerNew = "ReconditionerNew";
        /// <summary>
        /// RecreatePurchaseOrder contains CreatePurchaseOrder as a substring, so these must be
        /// matched by whole-string equality rather than Contains or EndsWith.
        /// </summary>
        public const string RecreatePurchaseOrder = "RecreatePurchaseOrder";
        public const string SaleSold = "SaleSold";
        public const string SaveVehicle = "SaveVehicle";
        /// <summary>
        /// Another Vehicle-prefixed value: SeatMaterialNew equals "VehicleSeatMaterial".
        /// </summary>
        public const string SeatMaterialNew = "VehicleSeatMaterial";
        public const string SellerNew = "SellerNew";
        public const string SteeringLocationNew = "SteeringLocationNew";
        /// <summary>
        /// SunroofNew holds "VehicleSunroof", not its own name.
        /// </summary>
        public const string SunroofNew = "VehicleSunroof";
        public const string TransManuNew = "TransManuNew";
        public const string TransmissionNew = "TransmissionNew";
        public const string TrimNew = "TrimNew";
        public const string TurboNew = "TurboNew";
        /// <summary>
        /// TyreConditionNew holds "VehicleTyreCondition", not its own name.
        /// </summary>
        public const string TyreConditionNew = "VehicleTyreCondition";
        public const string VariantNew = "VariantNew";
        public const string VehicleCleanCarDetail = "VehicleCleanCarDetail";
        public const string VehicleCompanies = "VehicleCompanies";
        public const string VehicleCompanyNew = "VehicleCompanyNew";
        public const string VehicleElbelioID = "VehicleElbelioID";
        /// <summary>
        /// The eight VehicleExpense* commands each equal their own names, e.g.
        /// VehicleExpenseRebuild is "VehicleExpenseRebuild".
        /// </summary>
        public const string VehicleExpenseAddNewOdo = "VehicleExpenseAddNewOdo";
        public const string VehicleExpenseDelete = "VehicleExpenseDelete";
        public const string VehicleExpenseEdit = "VehicleExpenseEdit";
        public const string VehicleExpenseNew = "VehicleExpenseNew";
        public const string VehicleExpenseRebuild = "VehicleExpenseRebuild";
        public const string VehicleExpenseRefresh = "VehicleExpenseRefresh";
        public const string VehicleExpenseStatusChanged = "VehicleExpenseStatusChanged";
        public const string VehicleExpenseSummary = "VehicleExpenseSummary";
        public const string VehicleExportCriterion = "VehicleExportCriterion";
        public const string VehicleExportNew = "VehicleExportNew";
        public const string VehicleExportOffer = "VehicleExportOffer";
        public const string VehicleExportOfferNew = "VehicleExportOfferNew";
        public const string VehicleExports = "VehicleExports";
        public const string VehicleImages = "VehicleImages";
        public const string VehicleInsights = "VehicleInsights";
        public const string VehicleOdometers = "VehicleOdometers";
        public const string VehicleOnBehalfPurchase = "VehicleOnBehalfPurchase";
        public const string VehicleOnBehalfReturn = "VehicleOnBehalfReturn";
        public const string VehiclePricingsHistory = "VehiclePricingsHistory";
        public const string VehiclePurchaseCosts = "VehiclePurchaseCosts";
        /// <summary>
        /// The nine VehicleReport* entries are distinct values, each equal to its own name.
        /// </summary>
        public const string VehicleReportBuyAtGate = "VehicleReportBuyAtGate";
        public const string VehicleReportFinancialDetails = "VehicleReportFinancialDetails";
        public const string VehicleReportFuelAndSafetyLabel = "VehicleReportFuelAndSafetyLabel";
        public const string VehicleReportFuelSaver = "VehicleReportFuelSaver";
        public const string VehicleReportMR1B = "VehicleReportMR1B";
        public const string VehicleReportOnBehalfAgreement = "VehicleReportOnBehalfAgreement";
        public const string VehicleReportSummary = "VehicleReportSummary";
        public const string VehicleReportTelvaRex = "VehicleReportTelvaRex";
        public const string VehicleReportVIN = "VehicleReportVIN";
        public const string VehicleSaleStart = "VehicleSaleStart";
        public const string VehicleStatusesHistory = "VehicleStatusesHistory";
        public const string VehicleStockIDCard = "VehicleStockIDCard";
        /// <summary>
        /// The last entry, WheelCompositionNew, holds the shortened "VehicleWheelComp", so its
        /// value cannot be derived from the member name.
        /// </summary>
        public const string WheelCompositionNew = "VehicleWheelComp";
    }
}
