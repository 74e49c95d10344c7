namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is General, so a product with no class set is treated as general.
    /// </summary>
    public enum ProductClass
    {
        /// <summary>
        /// Classes use steps of 10.
        /// </summary>
        General = 0,
        VehicleRegistration = 10,
        VehicleInsurance = 20,
        BreakdownInsurance = 30,
        PaymentInsurance = 40,
        EquityInsurance = 50,
        VehicleServicePlan = 60,
        DocumentSignature = 70,
        CleanVehicleFee = 80,
        VehicleTyreStewardshipFee = 90,
        Part = 100,
        AccountFee = 110,
        // Members that the business rules (010) name (the values they have been stored with).
        AddOnProduct,
        AutoCover,
        AutoOne,
        AutoPrestige,
        AutoSecure,
        BuyBackAndChangeOver = 118,
        CCC,
        ChangedIndemnityPolicyVariation,
        Construction = 122,
        CreditProtection,
        DealershipContactAgreement,
        Delivery,
        ExtendedWarranty = 127,
        Extra,
        Fact,
        Fee_LicenceREG,
        Fee_Receivables_ROAD,
        FinanceProduct,
        // Guaranteed asset protection: the equity insurance class (DOSale's "GAP or DIFF"); the next member keeps its value.
        GAP = EquityInsurance,
        // Payment protection insurance: the payment insurance class (the sale's and quote's Payment Protection Insurance); the next member keeps its value.
        Insurance = PaymentInsurance,
        Inventory = 135,
        LoanProtection,
        MaintenancePlan,
        No = 139,
        // A product with no class is General's (the sale's Products tab lists those); the next member keeps its value.
        None = General,
        NotSet = General,
        ProtectionEquity = 144,
        ProtectionInsurance,
        ProtectionPayment,
        ProtectionService,
        QuoteToken,
        Repairs,
        SecuritiesAndProtection = 151,
        Service,
        ServiceContract,
        Service_WarrantySCH = 155,
        TradeInVehicle,
        V_Sales = 158,
        Vehicle,
        VehicleAction,
        VehicleCleanSteps = 162,
        VehicleCompliance,
        VehicleDiscount,
        VehicleFeesPay,
        VehicleNotes,
        VehiclePricing,
        VehicleRebate,
        VehicleSetAside,
        VehicleStatus,
        VehicleToDoList,
        Warranty,
        // Members that the administration views (012) name.
        Add_On2,
        Extended_Warranty,
        PPI,
        SmsEssentials,
        // Members that the sale views (012) name.
        Incentive,
        // Members that the contact views (012) name.
        EWarranty,
        // Members that Home (015) names.
        Undefined = General,
        Retail = 180,
        RetailFamily,
        Wholesale,
        Finance,
        Protection,
        ProtectionFamily,
        // Members that the product wizard (015 Administration/Product) names.
        Equipment = 1501,
        ExtraUnit = 1502,
        // Members that the sale admin views (012 PassengerSaleAdmin, PassengerSaleAdminVehicleSale) name.
        TmNew = 15500,
        TmUsed = 15501,
        Premium = 15502,
        Extraneous = 15503,
        DiscontinuedPremium = 15504,
        DiscontinuedInclusion = 15505,
        // Members that the sale forms (015 Sale) name.
        Unspecified = Undefined,
        Gap = GAP,
        Maintenance = MaintenancePlan,
        MechanicalBreakdown = 117,
        WarrantyExtended = ExtendedWarranty,
        DocumentSignatureRequest = DocumentSignature,
        Accessory = 15510,
        DocumentaryFee = 15511,
        ExtendedService = 15512,
        FAOUnweighted = 15513,
        FAOWeighted = 15514,
        GW = 15515,
        PackageDelivery = 15516,
        // Member that the product family list step (015 Administration/ProductFamily) names.
        FeeEnterprise = 15600,
        // Member that the sale product wizard's step (012 WizardStepSaleProductEdit) names.
        OtherCoverInsuranceProduct = 15601
    }
}
