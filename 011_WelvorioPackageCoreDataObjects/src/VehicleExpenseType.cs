namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// 1xxx are import costs, 2xxx local costs; zero is a standard expense. Keep new kinds in their
    /// band.
    /// </summary>
    public enum VehicleExpenseType
    {
        StandardExpense = 0,
        AfterSaleExpense = 10,

        // 1000: import
        ImportVehicleCost = 1010,
        ImportAgentFee = 1020,
        ImportFreight = 1030,
        ImportOther = 1040,
        ImportTax = 1050,

        // 2000: local
        LocalVehicleCost = 2010,
        LocalAgentFee = 2020,
        LocalFreight = 2030,
        LocalOther = 2040,
        LocalPortServices = 2050,
        LocalCustomEntry = 2060,
        // Members that the business rules (010) name.
        AfterSale,
        Auction,
        Category,
        Cost,
        Duty,
        Finance,
        Freight,
        FreightIn,
        ImportCost1,
        ImportCost2,
        ImportCost3,
        ImportCost4,
        ImportCost5,
        ImportEclassProtectionFees,
        ImportLicenceFees,
        ImportedDemand,
        ImportedIncom,
        ImportedInvestor,
        ImportedOther,
        ImportedSpecificInvestor,
        Inspection,
        Invoice,
        LicencingFee,
        Loading,
        LocalCost1,
        LocalCost2,
        LocalCost3,
        LocalCost4,
        LocalCost5,
        LocalCostTax,
        Maintenance,
        Message,
        MiscExpense,
        Miscellaneous,
        None,
        OriginalPurchase,
        Other,
        Others,
        Prepare,
        PurchaseAdjustment,
        PurchaseCost,
        PurchaseOthers,
        ReconditionWork,
        Repair,
        SaleOthers,
        SiteCleaning,
        SiteFee,
        SpecialPurchaseCharge,
        Storage,
        TaxImport,
        Towing,
        Unknown,
        VehicleDescriptionTemplatePlaceHolders,
        Warranty,
        WorkshopEstimate
    }
}
