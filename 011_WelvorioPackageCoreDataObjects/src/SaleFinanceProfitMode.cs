namespace Welvorio.Package.Core.DataObjects;

public enum SaleFinanceProfitMode
{
    /// <summary>
    /// These are bit flags. All ORs every flag to 127, so a new flag must also be added to All.
    /// </summary>
    InterestRate = 1
    ,EstFee = 2
    ,SecRegFee = 4
    ,AdminFee = 8
    ,PaymentInsurance = 16
    ,EquityInsurance = 32
    ,ReferralFee = 64
    ,All = InterestRate | EstFee | SecRegFee | AdminFee | PaymentInsurance | EquityInsurance | ReferralFee,
    // Members that the business rules (010) name: the flags above under other names.
    Admin = AdminFee,
    CostEstimate = EstFee,
    CostReferralFee = ReferralFee,
    CostRegistration = SecRegFee,
    Finance = InterestRate,
    // Members that the administration views (012) name: a bit each, clear of the lock flags.
    BiweeklyLease = 1 << 7,
    Expense = 1 << 8,
    RetailDiscount = 1 << 9,
    RetailDiscountMargin = 1 << 10,
    TotalLeaseAsSalesDeduction = 1 << 11,
    Volume = 1 << 12,
    WeeklyLease = 1 << 13,
    // Lock flags that the sale admin view (012 PassengerSaleAdmin) names.
    CostInfoFeeLocked = 1 << 20,
    ProfitCpbFeeLocked = 1 << 21,
    FeeFinFeeLocked = 1 << 22,
    ProductAmountPuLocked = 1 << 23,
    ProductAmountStLocked = 1 << 24,
    ProductAmountStCostLocked = 1 << 25,
    PaymentProtectionSelectedLocked = 1 << 26
}
