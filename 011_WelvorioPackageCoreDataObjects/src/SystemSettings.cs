/*
 * Numbers each configurable setting by range: 10xxx holds vehicle, data, sale, opportunity,
 * accounting, insurance and contact settings, and 20xxx holds integration keys, autocomplete
 * switches and event scripts. The later members mix two kinds. Aliases reuse an earlier member's
 * number. New settings get numbers chosen so they don't land on existing ones. Two names with one
 * number are the same enum value, so comparisons treat them as one setting, and a switch can't
 * list both as cases.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum SystemSettings
    {
        // 10xxx - Vehicle
        VehicleDefaultIncludeExport = 10010,
        VehicleExpenseDuplicateDetectionMethod = 10011,
        VehicleAgeingMethod = 10012,
        VehicleTradeDefaultAppraiser = 10013,
        VehicleLockdownCondition = 10014,
        VehicleProfitIncludeORC = 10015,
        VehicleDefaultAutoCalcImportTax = 10016,
        VehicleDuplicateDetectionMethod = 10017,
        // 101xx - Data/DB
        DataBackupMode = 10110,
        ImageBackupMode = 10111,
        BackupFolder = 10112,
        // 102xx - Sale
        SaleFinanceProfitMode = 10210,
        SaleSettlementGraceDays = 10220,
        SaleLockdownCondition = 10221,
        // 103xx - Opport
        OpportAutoLostOnInactiveDays = 10310,
        OpportAutoLostClosedReasonId = 10312,
        OpportAutoWonOnSaleCreated = 10320,
        OpportWebAssignmentScheme = 10329,
        OpportWebDefaultSalespersonId = 10330,
        OpportTestDriveInsExcess = 10340,
        OpportTestDriveDurationMins = 10350,
        // 104xx - Acc
        AccPurchaseOrderDefaultStatus = 10410,
        AccVehicleTradeExportMode = 10420,
        AccPurchaseInvoicesDueDate = 10430,
        AccScriptPostSelectItemsPendingExport = 10440,
        AccFinanceFeeExportMode = 10450,
        AccPurchaseInvoicesSplitMode = 10460,
        AccPeriodOpenStart = 10470,
        AccPeriodOpenEnd = 10472,
        AccPartAllocationTransactions = 10480,
        AccPurchaseOrderReplyToEmailOverride = 10490,
        // 105xx - Insurance
        DefaultVehicleInsuranceId = 10510,
        DefaultBreakdownInsuranceId = 10520,
        DefaultEquityInsuranceId = 10530,
        DefaultPaymentInsuranceId = 10540,
        DefaultPaymentInsuranceBenefitValue = 10542,
        DefaultPaymentInsuranceIsJoint = 10544,
        // 105xx - Vehicle Other
        DefaultVehicleServicePlanId = 10550,
        DefaultVehicleTyreStewardshipFeeId = 10560,
        // 106xx - Contact
        ContactEmailValidationMode = 10610,


        // 20xxx - Integration

        // ... 200xx API Keys
        AccessKeyAutoPortal = 20020,
        AccessKeyEnhanceAuto = 20021,
        AccessKeyHeiwaAuto = 20022,
        AccessKeyNihonCars = 20023,
        AccessKeyObriRio = 20024,
        AccessKeyNichiboJapan = 20025,
        AccessUsernameWorldNavi = 20026,
        AccessPasswordWorldNavi = 20027,
        AccessKeyDaveyJapan = 20028,

        AccessKeyPhoto360ClientId = 20061,
        AccessKeyPhoto360ClientSecret = 20062,
        AccessKeyAddressClientId = 20063,
        AccessKeyAddressUrl = 20064,
        /// <summary>
        /// This is a value separate from AccessKeyDZXeroIntegrationId below (20664), not an alias;
        /// the same holds for DZXeroEncryptionKey and AccessKeyDZXeroEncryptionKey (20663).
        /// </summary>
        DZXeroIntegrationId = 20065,
        DZXeroEncryptionKey = 20066,
        /// <summary>
        /// This is a value separate from AccessKeyComputerVisionSubscriptionKey (20662), and
        /// ComputerVisionEndpoint is likewise separate from AccessKeyComputerVisionEndpoint
        /// (20661).
        /// </summary>
        ComputerVisionSubscriptionKey = 20067,
        ComputerVisionEndpoint = 20068,
        AccessKeyCompanyClientId = 20069,
        AccessKeyTelvaRexClientId = 20071,
        AccessKeyTelvaRexClientSecret = 20072,
        AccessKeyTelvaRexClientToken = 20073,
        AccessKeyPribeLiaClientId = 20074,
        AccessKeyPribeLiaClientSecret = 20075,
        AccessKeyDorsaFenClientId = 20076,
        AccessKeyDorsaFenClientSecret = 20077,

        // ... 202xx Disable Address/Company Autocompletes
        DisableAddressAutocomplete = 20201,
        DisableCompanyAutocomplete = 20202,

        // ... 206xx Event Scripts
        EventScriptOnContactCreated = 20610,
        EventScriptOnContactSaved = 20611,
        EventScriptOnContactSaving = 20612,

        EventScriptOnVehicleCreated = 20620,
        EventScriptOnVehicleSaved = 20621,
        EventScriptOnVehicleSaving = 20622,

        EventScriptOnSaleCreated = 20630,
        EventScriptOnSaleSaved = 20631,
        EventScriptOnSaleSaving = 20632,

        EventScriptOnOpportunityCreated = 20640,
        EventScriptOnOpportunitySaved = 20641,
        EventScriptOnOpportunitySaving = 20642,

        EventScriptOnActivityCreated = 20650,
        EventScriptOnActivitySaved = 20651,
        EventScriptOnActivitySaving = 20652,

        /// <summary>
        /// The four implicit members after this one take 20661 to 20664, so a new event script
        /// numbered in that span would share a value with one of them.
        /// </summary>
        EventScriptOnSaleVehicleCreated = 20660,
        // Members that the business rules (010) name. Where the configuration's save (BREnvironment.SaveConfigContainer)
        // names a setting otherwise than its load (SelectConfigContainer), the name stands for the load's member.
        AccessKeyComputerVisionEndpoint,
        AccessKeyComputerVisionSubscriptionKey,
        AccessKeyDZXeroEncryptionKey,
        AccessKeyDZXeroIntegrationId,
        /// <summary>
        /// An alias that has the same value as SaleFinanceProfitMode (10210). The other members
        /// here that are set to an earlier name are aliases in the same way.
        /// </summary>
        ConfigSaleFinanceProfitMode = SaleFinanceProfitMode,
        ConfigSaleSettlementGraceDays = SaleSettlementGraceDays,
        /// <summary>
        /// Set explicitly because, left implicit, it would follow 10220 and become 10221, which is
        /// SaleLockdownCondition. The next four members take 20668 to 20671.
        /// </summary>
        ContactNoteCategories = 20667,
        ContactStockCategories,
        ContactTradeCategories,
        /// <summary>
        /// This is 20670, a value separate from DefaultVehicleTyreStewardshipFeeId (10560), not an
        /// alias of it.
        /// </summary>
        DefaultTyreStewardshipFeeId,
        ElbeLioUser,
        OpportAutoLostClosedReason = OpportAutoLostClosedReasonId,
        OpportTestDriveInsurance = OpportTestDriveInsExcess,
        OpportWebAssignment = OpportWebAssignmentScheme,
        OpportWebDefaultSalesperson = OpportWebDefaultSalespersonId,
        /// <summary>
        /// Set explicitly because, left implicit, it would follow OpportWebDefaultSalesperson
        /// (10330) and fall inside the opportunity range at 10331.
        /// </summary>
        ShowroomGoogleDriveMode = 20676,
        VehicleStockAgeingMethod = VehicleAgeingMethod,
        VehicleStockIncludeExport = VehicleDefaultIncludeExport,
        /// <summary>
        /// This is an alias of 10016, so a plain member added after it would take 10017, which is
        /// VehicleDuplicateDetectionMethod; give any new member an explicit value.
        /// </summary>
        VehicleTradeDefaultAutoCalcImportTax = VehicleDefaultAutoCalcImportTax
    }
}
