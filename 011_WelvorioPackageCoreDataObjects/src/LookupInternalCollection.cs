/*
 * Numbers the internal lookup lists. Primary members sit in numeric bands by area: base lists from
 * 10 to 360, browser views at 1000, vehicle lists from 2000, then party, export, sale, task,
 * advert, opportunity, accounting, setting and products bands up to 9910. Later members either
 * alias one of those values or take numbers above 9910. Because many names share one value,
 * turning such a value back into text may give any of its names, so code must not depend on which
 * one comes back.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum LookupInternalCollection
    {
        /// <summary>
        /// Zero is what an unassigned field of this type holds, so such a field reads as None.
        /// </summary>
        None = 0,

        // Base enums ...
        ActiveStatus = 10,
        QuestionResult = 20,
        Gender = 90,
        Salutation = 100,
        MaritalStatus = 110,
        /// <summary>
        /// Values such as 115, 125 and 305 sit between the steps of ten; a new list needs a number
        /// no other name here holds, implicit values included, or it becomes an alias.
        /// </summary>
        EmploymentStatus = 115,
        CorrespondFlags = 120,
        SecurityFlags = 125,
        TransactionMethod = 130,
        SecurityRights = 140,
        TimePeriod = 150,
        InsertField = 160,
        // The merge fields as 012's MailMessage names them.
        DesignerFieldReference = InsertField,
        TextFormat = 170,
        SystemEventType = 180,
        SystemEventCategory = 190,
        ExtensionType = 200,
        DataBackupMode = 210,
        ImageBackupMode = 220,
        SchedulePeriod = 230,
        ImageResize = 240,
        ReportSpecType = 250,
        ReportSpecFunction = 260,
        SecurityScopeFinance = 270,
        EntityType = 280,
        FieldType = 290,
        MarketingListConditionType = 300,
        MarketingEventFlagsType = 305,
        SecurityScopeLockAccess = 310,
        RateMethod = 320,
        DocumentCategory = 330,
        SystemStatCategory = 340,
        SystemStatSubCategory = 350,
        CustomScriptType = 360,

        // Browser enums ...
        ContactView = 1000,
        VehicleView = 1010,
        SaleView = 1020,
        OpportunityView = 1030,

        // Vehicle...
        VehicleClass = 2000,
        VehicleManufacturer = 2010,
        VehicleTransmissionType = 2020,
        VehicleBodyStyle = 2030,
        VehicleWheelComposition = 2040,
        VehicleTyreCondition = 2050,
        VehicleInteriorTrim = 2060,
        VehicleSeatMaterial = 2070,
        VehicleEngineSizeUnit = 2080,
        VehicleEngineType = 2090,
        VehicleFuelType = 2100,
        VehicleOdometerUnit = 2110,
        VehicleDriveSystem = 2120,
        VehicleStatus = 2130,
        VehiclePurchaseType = 2140,
        VehiclePrevOwnerType = 2150,
        VehicleOdometerStatus = 2160,
        VehicleExpenseType = 2170,
        /// <summary>
        /// 2174 breaks the step of ten in the vehicle band, which otherwise runs from 2000 to 2330.
        /// </summary>
        VehicleExpenseTypeCategory = 2174,
        VehicleExpenseSaleOrderMode = 2180,
        VehicleGroupBy = 2190,
        VehicleOrderBy = 2200,
        VehicleAttributeType = 2210,
        VehicleExpenseGroupBy = 2220,
        VehicleExpensePriceMode = 2230,
        VehicleLockdownCondition = 2240,
        VehicleExpensePaymentStatus = 2250,
        VehicleConstructionType = 2260,
        VehicleStandardFeatures = 2270,
        VehicleTurboType = 2280,
        VehicleConditionRating = 2290,
        VehicleDuplicateDetection = 2300,
        VehicleCleanCarType = 2310,
        VehicleAiProvider = 2320,
        VehicleAiTextApplicationMethod = 2330,
        /// <summary>
        /// After a gap from 2330 the vehicle band continues at 3010 and 3014, just below the party
        /// band's 3020.
        /// </summary>
        VehicleSoldState = 3010,
        VehicleSearchField = 3014,

        // Party...
        TenancyType = 3020,
        ProductClass = 3030,
        ProductSubClass = 3032,
        ContactType = 3040,
        OpportunitySearchField = 3050,
        NotificationGroup = 3060,
        NotificationContentType = 3070,

        /// <summary>
        /// The export band carries no heading comment and runs from 4010 to 4150 in steps of ten.
        /// </summary>
        ExportSpecProvider = 4010,
        ExportPersistType = 4020,
        ExportFormatType = 4030,
        ExportDataFilter = 4040,
        ExportVehicleField = 4050,
        ExportVehicleAction = 4060,
        ExportVehicleDuration = 4070,
        ExportDescInsertPosition = 4080,
        ExportBestContactTime = 4090,
        ExportColumnNamesTransformMode = 4100,
        ExportPribeliaListingType = 4110,
        ExportPribeliaListingMode = 4120,
        ExportPribeliaPackageType = 4130,
        ExportPribeliaCategoryType = 4140,
        ExportVXListingType = 4150,

        /// <summary>
        /// A short separate band, 5010 to 5030, sits between the export and sale bands.
        /// </summary>
        VehicleExpenseDuplicateDetectionMethod = 5010,
        VehicleAgeingMethod = 5020,
        VehicleTradeDefaultAppraiser = 5030,

        // Sale ...
        SaleGroupBy = 6200,
        SaleOrderBy = 6202,
        SaleLockdownCondition = 6210,
        SaleStatus = 6220,
        SaleType = 6230,
        InProgressSale = 6240,
        SaleMoneyOutValue = 6250,
        SaleDeliveryStatus = 6260,
        SaleSearchField = 6270,
        SaleSyncStatusType = 6280,

        // Task ...
        TaskType = 7010,
        TaskPriority = 7020,
        TaskStatus = 7030,
        TaskReminderPeriod = 7040,
        TaskDueDate = 7050,
        TaskCompletedDate = 7060,
        TaskPlanAction = 7510,
        TaskPlanTimeRelation = 7520,
        TaskPlanTimePeriod = 7530,
        TaskPlanReferenceDate = 7540,
        TaskCreationPastRule = 7550,
        TaskCompletionAutoMethod = 7560,
        TaskPlanAssigneeRole = 7570,
        TaskClass = 7580,
        TaskGroupBy = 7590,
        TaskOrderBy = 7600,

        // Advert...
        AdvertEditTemplate = 7810,
        AdvertPrintTemplate = 7820,

        // Opportunity ...
        OpportunityStatus = 8010,
        OpportunityProbability = 8020,
        OpportunityOrigin = 8030,
        OpportunityActivityType = 8040,
        OpportunityAssignmentScheme = 8050,

        // Accounting...
        SaleInvoiceStatus = 9010,
        PurchaseOrderStatus = 9510,
        PurchaseOrderInvoicedStatus = 9520,
        StatementCreationMode = 9530,
        VehicleTradeExportMode = 9540,
        PurchaseInvoicesDueDate = 9550,
        AccountingExportSegmentation = 9560,
        ImportVehicleProcessingMode = 9570,
        MiscGroupBy = 9580,
        SaleAgreementInsuranceDisplayMode = 9590,
        PurchaseOrderSearchField = 9600,
        FinanceFeeExportMode = 9610,
        PurchaseInvoicesSplitMode = 9620,

        // Setting ...
        WorkflowStatus = 9630,
        WorkflowAction = 9640,
        ImportVehicleImageProcessingMode = 9650,

        // Products ...
        DriverLicenceType = 9700,
        EmploymentPermanence = 9710,
        ResidencyStatus = 9720,
        GoogleAdTemplateSize = 9730,
        PartAllocationTransactions = 9740,
        AdvertSettingMode = 9750,
        AdvertActionType = 9760,
        AdvertConfigSettings = 9770,
        AdvertAnalysisPeriod = 9780,
        VehicleAdvertTranGroupBy = 9790,
        VehicleAdvertTranOrderBy = 9800,
        ContactEmailValidationMode = 9810,
        ProductPaymentType = 9820,
        FinanceSecurityType = 9830,
        DeliveryLocation = 9840,
        AdvertFeatureFlags = 9850,
        ContactOrderBy = 9860,
        AdvertPublishVehicleMode = 9870,
        AdvertAgedStockType = 9880,
        AmpdTaskGroupBy = 9890,
        OpenHoursType = 9900,
        CarcheckOdometerImportType = 9910,
        // Members that the business rules (010) name; one that names a list of the members above is
        // joined to it, and the next member keeps its value.
        AdvertDemographicMisc = 20001,
        /// <summary>
        /// Any is 20002, one past AdvertDemographicMisc.
        /// </summary>
        Any,
        // The vehicle check import's engine size unit, odometer status and odometer unit are the
        // vehicle's own lists.
        CarcheckEngineUnit = VehicleEngineSizeUnit,
        CarcheckOdoStatus = VehicleOdometerStatus,
        CarcheckOdoUnit = VehicleOdometerUnit,
        /// <summary>
        /// A member without a value counts on from the one before it, alias or not: without its
        /// explicit 20006, this member would get 2111, one past VehicleOdometerUnit.
        /// </summary>
        CarcheckVehicleOwnerType = 20006,
        ClassificationSeriesBuildConfiguration,
        ClassificationSeriesTransmission,
        ColourTrimandTexureMaterial,
        ExportNodeType,
        Manufacturer = VehicleManufacturer,
        MarketingItemReplacement = 20012,
        MileageUnit,
        OpportOrigin = OpportunityOrigin,
        ReportTemplate = 20015,
        // A sale finance's term period is a time period (the payments view offers Week, Fortnight and
        // Month of TimePeriod); the next member keeps its value.
        SaleFinTermPeriod = TimePeriod,
        SecurityNatureSale = 20017,
        SecurityScopeVehicle,
        Status = VehicleStatus,
        SystemEventCategories = SystemEventCategory,
        TabletColorSchemes = 20021,
        Tenancy = TenancyType,
        TradeCondition = 20023,
        VehTrans = VehicleTransmissionType,
        /// <summary>
        /// Vehicle restates 20025 after the alias above, and VehicleDescriptionParserFailure then
        /// takes 20026.
        /// </summary>
        Vehicle = 20025,
        VehicleDescriptionParserFailure,
        VehiclePurchaseTypes = VehiclePurchaseType,
        VehicleSaleStatus = SaleStatus,
        VehicleTransmission = VehicleTransmissionType,
        /// <summary>
        /// A new list at 20030, not an alias of VehicleFuelType, which is 2100.
        /// </summary>
        vehicleFuelTypeWeight = 20030,
        /// <summary>
        /// Differs from VehicleTransmissionType only in case; a case-insensitive parse of either
        /// spelling yields 2020, the value VehTrans and VehicleTransmission also hold.
        /// </summary>
        vehicleTransmissionType = VehicleTransmissionType,
        /// <summary>
        /// Tag is 20032 and the four members after it count on to Boolean at 20036; after the alias
        /// that follows, FacebookVehiclePublishModes needs its explicit 20038, or it would take
        /// 9911.
        /// </summary>
        Tag = 20032,
        AdvertAutoManualAgingMode,
        AdvertControlInterestsMode,
        AdvertPublishedMode,
        Boolean,
        CarCheckOdometerImportType = CarcheckOdometerImportType,
        FacebookVehiclePublishModes = 20038,
        LogisticRequisitionStatus,
        OpenHours = OpenHoursType,
        /// <summary>
        /// Restarts at 20041; the four members after it take 20042 to 20045, the highest value here
        /// short of CampaignTypes.
        /// </summary>
        PribeLiaListingModeAutobase = 20041,
        PribeLiaListingTypeAutobase,
        PriceMyTradeCondition,
        TMPackages,
        VehicleAiDescriptionTextMode,
        CorrespondPref = CorrespondFlags,
        OpportunityOriginEnumeration = OpportunityOrigin,
        /// <summary>
        /// These three share the values 4110, 4120 and 4130 with the export band's Pribelia
        /// members.
        /// </summary>
        PribeLiaListingType = ExportPribeliaListingType,
        PribeLiaListingMode = ExportPribeliaListingMode,
        PribeLiaPackageTypes = ExportPribeliaPackageType,
        // Members that the administration views (012) name; one that names a list above is joined to it.
        ContactGroup = NotificationGroup,
        EZDriveType = VehicleDriveSystem,
        EZEngineType = VehicleEngineType,
        EZFuelType = VehicleFuelType,
        EZInteriorTrim = VehicleInteriorTrim,
        EZSeatMaterial = VehicleSeatMaterial,
        EZTyreCondition = VehicleTyreCondition,
        EZWheelComposition = VehicleWheelComposition,
        ExportVehicleFields = ExportVehicleField,
        /// <summary>
        /// ExternalLookupType holds 9920, the next step of ten after the products band's last
        /// member, so that number is no longer free for the products band.
        /// </summary>
        ExternalLookupType = 9920,
        FieldDataType = FieldType,
        /// <summary>
        /// ImageResize here resolves to this enum's own member, so ImageResizeMode is 240; inside
        /// the enum body its member names take precedence over the ImageResize enum type.
        /// </summary>
        ImageResizeMode = ImageResize,
        L2010 = VehicleManufacturer,
        L2020 = VehicleTransmissionType,
        /// <summary>
        /// LIC_BaseMonthYear, SaleFinTermPeriod and FinanceAdminFeePeriod all equal TimePeriod's
        /// 150, so once stored they cannot be told apart from it.
        /// </summary>
        LIC_BaseMonthYear = TimePeriod,
        LIC_RateCalculationMethod = RateMethod,
        /// <summary>
        /// Each explicit number in this run equals 9910 plus the member's position, aliases
        /// counted: PowerUnit is seventeenth, so 9927, and Wildcard twenty-eighth, so 9938.
        /// </summary>
        PowerUnit = 9927,
        Priority = TaskPriority,
        SecurityFI = 9929,
        SecuritySource = 9930,
        TaskGenerationSchedule = SchedulePeriod,
        TaskPlanAddressee = 9932,
        TaskReminder = TaskReminderPeriod,
        TaskRole = 9934,
        VehicleAdvertUserInputTypes = 9935,
        VehicleDuplicateDetectionMethod = 9936,
        VehicleType = VehicleBodyStyle,
        Wildcard = 9938,
        // Members that the vehicle tab (012 TabVehicles) names.
        Vehicle_SearchSaleState,
        Vehicle_SearchField,
        TabVehicles_ViewMode,
        // Member that the contacts tab (012 TabContacts) names.
        SearchCriteria,
        // Members that the sale admin view (012 PassengerSaleAdmin) names.
        // The money-out choices (Exclude 10, IncludeSellPrice 20, IncludeProfit 30) and the admin fee's
        // time period, as the rules read them.
        PostMoneyOutAccount = SaleMoneyOutValue,
        FinanceAdminFeePeriod = TimePeriod,
        // The campaign types that the extension settings (012 ExtensionParams) offer.
        CampaignTypes = 1640001
    }
}
