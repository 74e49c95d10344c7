/*
 * Names money-out options as single bits that the composite members combine with OR.
 */
namespace Welvorio.Package.Core.DataObjects;

public enum SaleMoneyOutMode
{
    /// <summary>
    /// SaleDefault is 16|64 = 80, the two Sell flags; All is 2|4|8|32|128|256 = 430, every Profit
    /// flag and no Sell flag.
    /// </summary>
    EstFeeProfit = 2
    ,SecRegFeeProfit = 4
    ,AdminFeeProfit = 8

    ,PaymentInsuranceSell = 16
    ,PaymentInsuranceProfit = 32
    ,EquityInsuranceSell = 64
    ,EquityInsuranceProfit = 128

    ,ReferralFeeProfit = 256

    ,SaleDefault = PaymentInsuranceSell | EquityInsuranceSell
    ,All = EstFeeProfit | SecRegFeeProfit | AdminFeeProfit
           | PaymentInsuranceProfit | EquityInsuranceProfit
           | ReferralFeeProfit,
    /// <summary>
    /// The requirement and e-payment flags run 512 through 65536 (bits 9 to 16), outside both
    /// composites.
    /// </summary>
    CardRequired = 512,
    CashRequired = 1024,
    ChargeRequired = 2048,
    CheckRequired = 4096,
    EPaymentBank = 8192,
    EPaymentCard = 16384,
    EPaymentWallet = 32768,
    EPaymentWalletRequired = 65536,
    // Paid flags that the sale admin view (012 PassengerSaleAdmin) names.
    ProductAmountStPaid = 1 << 20,
    ProductAmountStCostPaid = 1 << 21,
    SalePriceManagePaid = 1 << 22,
    SalePriceTradePaid = 1 << 23,
    SalePriceTotalInclusivePaid = 1 << 24,
    SalePriceStockCostPaid = 1 << 25,
    SalePriceStockPaid = 1 << 26,
    SalePriceStockMovePaid = 1 << 27
}
