/*
 * Supports the trade business rules in three ways: it appends confirmation prompts to a sale when
 * a vehicle's price includes an extra option amount, decides whether a trade sale is locked from
 * editing, and recomputes the sale's summary totals. CalculateSummary zeroes each group of summary
 * fields, then walks the sale vehicles, purchase vehicles and sale products. It converts every
 * amount and its tax through LookupBR.CalculateCurrencyTax into the requested currency and tax
 * status, and adds the results to the matching totals. It then adds the payment amounts, profit
 * fees, finance interest and admin fee, and expresses the per-period repayment as weekly, 48-week,
 * fortnightly and monthly figures. Both prompt builders share one helper that appends to
 * sale.Prompt, so repeated calls add to the text rather than replace it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.Common;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Contains all the Trade business rules in the application.
    /// </summary>
    public partial class BRTrade : BRBase
    {
        // insert business rules

        private void PromptSameSaleVehicleAmountForOtherPrice(DOSale sale, DOSaleVehicle saleVehicle, DOVehicle vehicle)
        {
            // A null sale leaves the prompt untouched. The list built here holds at most one
            // amount, so any prompt it writes uses the single-amount wording.
            if (sale != null)
            {
                var vehiclePriceAmount = new List<string>();
                // The Other2 amount is flagged only when the sale price equals retail plus Other2
                // exactly and Other2 is positive. For example, retail 20000 and Other2 1500 with a
                // sale price of 21500 adds 1500, while a sale price of 21000 or an Other2 of 0
                // adds nothing.
                if (saleVehicle != null &&
                    saleVehicle.SalePriceAmount == (vehicle.RetailPriceAmount + vehicle.Other2PriceAmount) &&
                    vehicle.Other2PriceAmount > 0)
                {
                    vehiclePriceAmount.Add(vehicle.Other2PriceAmount.ToString(WebApplicationConstants.CurrencyFormat));
                }

                // An empty list is passed on as well, and the helper then leaves the prompt as it
                // was.
                PromptAddedOrUpdatedVehicle(sale, vehiclePriceAmount);
            }
        }

        /// <summary>
        /// Collects the Other2 amount of each added vehicle whose matching sale vehicle is priced
        /// at retail plus Other2. It then appends one combined confirmation sentence to
        /// sale.Prompt, so several vehicles produce a single prompt line rather than one each.
        /// </summary>
        public void PopulateSaleVehicleAddedPrompt(DOSale sale, DOBaseCollection vehiclesAdded)
        {
            if (sale != null)
            {
                var vehiclePriceAmount = new List<string>();
                foreach (var vehicleBase in vehiclesAdded)
                {
                    // Every item is cast to DOVehicle, so the collection must hold only vehicles
                    // or the cast throws InvalidCastException.
                    var vehicle = (DOVehicle)vehicleBase;
                    // The first sale vehicle with the same VehicleId is used. A vehicle that has
                    // no sale vehicle on this sale yields null and is skipped by the check below.
                    var saleVehicle = sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(sv => sv.VehicleId == vehicle.VehicleId);
                    if (saleVehicle != null &&
                        saleVehicle.SalePriceAmount == (vehicle.RetailPriceAmount + vehicle.Other2PriceAmount) &&
                        vehicle.Other2PriceAmount > 0)
                    {
                        // Amounts are added in collection order, which is the order they appear in
                        // the joined prompt text.
                        vehiclePriceAmount.Add(vehicle.Other2PriceAmount.ToString(WebApplicationConstants.CurrencyFormat));
                    }
                }

                PromptAddedOrUpdatedVehicle(sale, vehiclePriceAmount);
            }
        }

        /// <summary>
        /// Appends a confirmation sentence to sale.Prompt for the listed amounts, and an empty list
        /// changes nothing. Existing prompt text is kept and separated by a newline. The sentence
        /// ends with two newlines, so successive prompts stay in separate paragraphs. The caller
        /// must pass a non-null sale.
        /// </summary>
        private static void PromptAddedOrUpdatedVehicle(DOSale sale, List<string> vehiclePriceAmount)
        {
            if (vehiclePriceAmount.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(sale.Prompt))
                {
                    sale.Prompt += Environment.NewLine;
                }

                // One amount uses the singular wording. Two or more are joined with a comma and a
                // space inside a single bracket, followed by the plural wording.
                if (vehiclePriceAmount.Count == 1)
                {
                    sale.Prompt += "Confirm that vehicle price includes ($" + vehiclePriceAmount[0] + ") new option(s) or accessories." + Environment.NewLine + Environment.NewLine;
                }
                else
                {
                    sale.Prompt += "Confirm that vehicle price includes ($" + string.Join(", ", vehiclePriceAmount) + ") new options or accessories." + Environment.NewLine + Environment.NewLine;
                }
            }
        }

        // ancillary business rules

        public bool IsSaleReadOnly(DOSale sale)
        {
            // Only trade-type sales can be locked. A null sale or any other record type is never
            // read-only.
            if (sale != null && sale.RecordType == SaleRecordType.Trade)
            {
                // The security scope for the sale nature is checked first, so a matching scope
                // skips the configuration lookup entirely.
                var securityScope = SecurityBR.FindSecurityScope(LookupInternalCollection.SecurityNatureSale);
                // A scope member value of 5000 bypasses every lockdown rule below and keeps the
                // sale editable.
                if (securityScope.Member == 5000)
                {
                    return false;
                }

                // The configured lockdown condition picks one rule. A condition not listed here
                // falls through to the final return false.
                var configContainer = LookupBR.SelectConfigContainer();
                if (configContainer.SaleLockdownCondition == SaleLockdownCondition.Completed)
                {
                    // Locks any sale that was not new when loaded, so only a sale still new since
                    // loading stays editable.
                    return sale.OriginalPersistenceStatus != ObjectPersistenceStatus.New;
                }
                if (configContainer.SaleLockdownCondition == SaleLockdownCondition.Approved)
                {
                    return sale.SaleStatusEnum == SaleStatus.Approved;
                }
                if (configContainer.SaleLockdownCondition == SaleLockdownCondition.MonthPassed)
                {
                    // Locks once the current time from DA passes 30 days after the sale date. A
                    // sale 31 days old is locked, and one 29 days old is not.
                    return sale.SaleDate.AddDays(30) < DA.CurrentDateTime;
                }
                if (configContainer.SaleLockdownCondition == SaleLockdownCondition.TwoMonthsPassed)
                {
                    // Uses the same comparison with a 90-day window.
                    return sale.SaleDate.AddDays(90) < DA.CurrentDateTime;
                }
            }

            return false;
        }

        /// <summary>
        /// Recomputes the sale's summary totals in targetCurrency and targetTaxStatusEnum, treating
        /// stored amounts as being in configGeneral.BaseCurrency. Each group of totals is zeroed
        /// just before its loop, so the vehicle and product sums are rebuilt on each call instead
        /// of growing. sale.SaleFinance is read without a null check, so it must be set.
        /// </summary>
        public void CalculateSummary(DOSale sale, DOCurrency targetCurrency, TaxStatusEnum targetTaxStatusEnum)
        {
            var configGeneral = LookupBR.SelectConfigGeneral();

            // sale vehicle
            sale.SummarySaleAmount = 0m;
            // The sale vehicle totals are reset before the loop so that the += below sums only the
            // current sale vehicles.
            sale.SummarySaleTaxAmount = 0m;
            sale.SummarySaleWritebackAmount = 0m;
            sale.SummarySaleWritebackTaxAmount = 0m;
            for (int i = 0; i < sale.SaleVehicleSaleCol.Count; i++)
            {
                var vehicle = (DOSaleVehicle)sale.SaleVehicleSaleCol[i];

                // sale vehicle sale
                var saleAmount = 0m;
                var saleTaxAmount = 0m;
                // Converts the stored sale price and its tax from the vehicle's own tax status
                // into the target currency and status. Both results are written to the out
                // variables.
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency,
                    vehicle.SalePriceTaxStatusEnum, vehicle.SalePriceAmount,
                    vehicle.SalePriceTaxAmount, targetCurrency, targetTaxStatusEnum,
                    out saleAmount, out saleTaxAmount);

                sale.SummarySaleAmount += saleAmount;
                sale.SummarySaleTaxAmount += saleTaxAmount;

                // sale vehicle writeback
                var saleWritebackAmount = 0m;
                var saleWritebackTaxAmount = 0m;
                // Writeback is converted using its own tax status, which is held separately from
                // the sale price's.
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency,
                    vehicle.WritebackTaxStatusEnum, vehicle.WritebackAmount,
                    vehicle.WritebackTaxAmount, targetCurrency, targetTaxStatusEnum,
                    out saleWritebackAmount, out saleWritebackTaxAmount);

                sale.SummarySaleWritebackAmount += saleWritebackAmount;
                sale.SummarySaleWritebackTaxAmount += saleWritebackTaxAmount;
            }

            // purchase vehicle
            sale.SummaryPurchaseAmount = 0m;
            sale.SummaryPurchaseTaxAmount = 0m;
            sale.SummaryPurchaseWritebackAmount = 0m;
            sale.SummaryPurchaseWritebackTaxAmount = 0m;
            // Purchase vehicles also carry Fee1, so its totals are reset alongside the price and
            // writeback totals.
            sale.SummaryPurchaseFee1Amount = 0m;
            sale.SummaryPurchaseFee1TaxAmount = 0m;
            for (int i = 0; i < sale.SaleVehiclePurchaseCol.Count; i++)
            {
                var vehicle = (DOSaleVehicle)sale.SaleVehiclePurchaseCol[i];

                // sale vehicle sale
                var saleAmount = 0m;
                var saleTaxAmount = 0m;
                // This is the same conversion as for sale vehicles, but the result feeds the
                // purchase totals.
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency,
                    vehicle.SalePriceTaxStatusEnum, vehicle.SalePriceAmount,
                    vehicle.SalePriceTaxAmount, targetCurrency, targetTaxStatusEnum,
                    out saleAmount, out saleTaxAmount);

                sale.SummaryPurchaseAmount += saleAmount;
                sale.SummaryPurchaseTaxAmount += saleTaxAmount;

                // sale vehicle writeback
                var saleWritebackAmount = 0m;
                var saleWritebackTaxAmount = 0m;
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency,
                    vehicle.WritebackTaxStatusEnum, vehicle.WritebackAmount,
                    vehicle.WritebackTaxAmount, targetCurrency, targetTaxStatusEnum,
                    out saleWritebackAmount, out saleWritebackTaxAmount);

                sale.SummaryPurchaseWritebackAmount += saleWritebackAmount;
                sale.SummaryPurchaseWritebackTaxAmount += saleWritebackTaxAmount;

                // sale vehicle fee1
                var fee1Amount = 0m;
                var fee1TaxAmount = 0m;
                // Fee1 is converted only for purchase vehicles, and it is accumulated into its own
                // pair of totals.
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency,
                    vehicle.Fee1TaxStatusEnum, vehicle.Fee1Amount,
                    vehicle.Fee1TaxAmount, targetCurrency, targetTaxStatusEnum,
                    out fee1Amount, out fee1TaxAmount);

                sale.SummaryPurchaseFee1Amount += fee1Amount;
                sale.SummaryPurchaseFee1TaxAmount += fee1TaxAmount;
            }

            // sales
            sale.SummaryProductAmount = 0m;
            sale.SummaryProductTaxAmount = 0m;
            sale.SummaryProductPurchaseAmount = 0m;
            sale.SummaryProductPurchaseTaxAmount = 0m;
            sale.SummaryVehicleRegistrationAmount = 0m;
            sale.SummaryVehicleRegistrationTaxAmount = 0m;
            sale.SummaryVehicleRegistrationPurchaseAmount = 0m;
            sale.SummaryVehicleRegistrationPurchaseTaxAmount = 0m;
            sale.SummaryVehicleInsuranceAmount = 0m;
            sale.SummaryVehicleInsuranceTaxAmount = 0m;
            sale.SummaryVehicleInsurancePurchaseAmount = 0m;
            sale.SummaryVehicleInsurancePurchaseTaxAmount = 0m;
            sale.SummaryBreakdownInsuranceAmount = 0m;
            sale.SummaryBreakdownInsuranceTaxAmount = 0m;
            sale.SummaryBreakdownInsurancePurchaseAmount = 0m;
            sale.SummaryBreakdownInsurancePurchaseTaxAmount = 0m;
            sale.SummaryPaymentInsuranceAmount = 0m;
            sale.SummaryPaymentInsuranceTaxAmount = 0m;
            sale.SummaryPaymentInsurancePurchaseAmount = 0m;
            sale.SummaryPaymentInsurancePurchaseTaxAmount = 0m;
            sale.SummaryPaymentInsuranceCommissionAmount = 0m;
            sale.SummaryPaymentInsuranceCommissionTaxAmount = 0m;
            sale.SummaryEquityInsuranceAmount = 0m;
            sale.SummaryEquityInsuranceTaxAmount = 0m;
            sale.SummaryEquityInsurancePurchaseAmount = 0m;
            sale.SummaryEquityInsurancePurchaseTaxAmount = 0m;
            sale.SummaryVehicleServicePlanAmount = 0m;
            sale.SummaryVehicleServicePlanTaxAmount = 0m;
            sale.SummaryVehicleServicePlanPurchaseAmount = 0m;
            sale.SummaryVehicleServicePlanPurchaseTaxAmount = 0m;
            sale.SummaryCleanVehicleAmount = 0m;
            sale.SummaryCleanVehicleTaxAmount = 0m;
            sale.SummaryCleanVehiclePurchaseAmount = 0m;
            sale.SummaryCleanVehiclePurchaseTaxAmount = 0m;
            sale.SummaryVehicleTyreStewardshipFeeAmount = 0m;
            sale.SummaryVehicleTyreStewardshipFeeTaxAmount = 0m;
            sale.SummaryVehicleTyreStewardshipFeePurchaseAmount = 0m;
            sale.SummaryVehicleTyreStewardshipFeePurchaseTaxAmount = 0m;
            // Each product's sale, purchase and commission amounts are all converted, then routed
            // by ProductClass to one group of totals. A product whose class matches none of the
            // branches adds nothing.
            for (int i = 0; i < sale.SaleProducts.Count; i++)
            {
                var saleProduct = (DOSaleProduct)sale.SaleProducts[i];

                var saleAmount = 0m;
                var saleTaxAmount = 0m;
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency,
                    saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount,
                    saleProduct.SaleTaxAmount, targetCurrency, targetTaxStatusEnum,
                    out saleAmount, out saleTaxAmount);

                var purchaseAmount = 0m;
                var purchaseTaxAmount = 0m;
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency,
                    saleProduct.PurTaxStatusEnum, saleProduct.PurAmount,
                    saleProduct.PurTaxAmount, targetCurrency, targetTaxStatusEnum,
                    out purchaseAmount, out purchaseTaxAmount);

                // commission
                var commissionAmount = 0m;
                var commissionTaxAmount = 0m;
                // Commission is added only for the vehicle, payment and equity insurance classes.
                // For the other classes it is converted and then dropped.
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency,
                    saleProduct.SaleComTaxStatusEnum, saleProduct.SaleComAmount,
                    saleProduct.SaleComTaxAmount, targetCurrency, targetTaxStatusEnum,
                    out commissionAmount, out commissionTaxAmount);

                if (saleProduct.ProductClass == ProductClass.General)
                {
                    sale.SummaryProductAmount += saleAmount;
                    sale.SummaryProductTaxAmount += saleTaxAmount;
                    sale.SummaryProductPurchaseAmount += purchaseAmount;
                    sale.SummaryProductPurchaseTaxAmount += purchaseTaxAmount;
                }
                else if (saleProduct.ProductClass == ProductClass.VehicleRegistration)
                {
                    sale.SummaryVehicleRegistrationAmount += saleAmount;
                    sale.SummaryVehicleRegistrationTaxAmount += saleTaxAmount;
                    sale.SummaryVehicleRegistrationPurchaseAmount += purchaseAmount;
                    sale.SummaryVehicleRegistrationPurchaseTaxAmount += purchaseTaxAmount;
                }
                else if (saleProduct.ProductClass == ProductClass.VehicleInsurance)
                {
                    sale.SummaryVehicleInsuranceAmount += saleAmount;
                    sale.SummaryVehicleInsuranceTaxAmount += saleTaxAmount;
                    sale.SummaryVehicleInsurancePurchaseAmount += purchaseAmount;
                    sale.SummaryVehicleInsurancePurchaseTaxAmount += purchaseTaxAmount;
                    sale.SummaryVehicleInsuranceCommissionAmount += commissionAmount;
                    sale.SummaryVehicleInsuranceCommissionTaxAmount += commissionTaxAmount;
                }
                else if (saleProduct.ProductClass == ProductClass.BreakdownInsurance)
                {
                    sale.SummaryBreakdownInsuranceAmount += saleAmount;
                    sale.SummaryBreakdownInsuranceTaxAmount += saleTaxAmount;
                    sale.SummaryBreakdownInsurancePurchaseAmount += purchaseAmount;
                    sale.SummaryBreakdownInsurancePurchaseTaxAmount += purchaseTaxAmount;
                }
                else if (saleProduct.ProductClass == ProductClass.PaymentInsurance)
                {
                    sale.SummaryPaymentInsuranceAmount += saleAmount;
                    sale.SummaryPaymentInsuranceTaxAmount += saleTaxAmount;
                    sale.SummaryPaymentInsurancePurchaseAmount += purchaseAmount;
                    sale.SummaryPaymentInsurancePurchaseTaxAmount += purchaseTaxAmount;
                    sale.SummaryPaymentInsuranceCommissionAmount += commissionAmount;
                    sale.SummaryPaymentInsuranceCommissionTaxAmount += commissionTaxAmount;
                }
                else if (saleProduct.ProductClass == ProductClass.EquityInsurance)
                {
                    sale.SummaryEquityInsuranceAmount += saleAmount;
                    sale.SummaryEquityInsuranceTaxAmount += saleTaxAmount;
                    sale.SummaryEquityInsurancePurchaseAmount += purchaseAmount;
                    sale.SummaryEquityInsurancePurchaseTaxAmount += purchaseTaxAmount;
                    sale.SummaryEquityInsuranceCommissionAmount += commissionAmount;
                    sale.SummaryEquityInsuranceCommissionTaxAmount += commissionTaxAmount;
                }
                else if (saleProduct.ProductClass == ProductClass.VehicleServicePlan)
                {
                    sale.SummaryVehicleServicePlanAmount += saleAmount;
                    sale.SummaryVehicleServicePlanTaxAmount += saleTaxAmount;
                    sale.SummaryVehicleServicePlanPurchaseAmount += purchaseAmount;
                    sale.SummaryVehicleServicePlanPurchaseTaxAmount += purchaseTaxAmount;
                }
                else if (saleProduct.ProductClass == ProductClass.CleanVehicleFee)
                {
                    sale.SummaryCleanVehicleAmount += saleAmount;
                    sale.SummaryCleanVehicleTaxAmount += saleTaxAmount;
                    sale.SummaryCleanVehiclePurchaseAmount += purchaseAmount;
                    sale.SummaryCleanVehiclePurchaseTaxAmount += purchaseTaxAmount;
                }
                else if (saleProduct.ProductClass == ProductClass.VehicleTyreStewardshipFee)
                {
                    sale.SummaryVehicleTyreStewardshipFeeAmount += saleAmount;
                    sale.SummaryVehicleTyreStewardshipFeeTaxAmount += saleTaxAmount;
                    sale.SummaryVehicleTyreStewardshipFeePurchaseAmount += purchaseAmount;
                    sale.SummaryVehicleTyreStewardshipFeePurchaseTaxAmount += purchaseTaxAmount;
                }
            }

            // finance amounts
            var financeAmount = sale.Payment1Amount;
            // Payment1 to Payment4 are read as finance, deposit, dealer contribution and
            // depreciation, and are treated as gross amounts.
            var depositAmount = sale.Payment2Amount;
            var dealerContribution = sale.Payment3Amount;
            var depreciationContribution = sale.Payment4Amount;

            // For a Gross target the payments are used as stored, without passing through
            // CalculateCurrencyTax. For any other target, their tax is derived and they are
            // converted like the other amounts.
            if (targetTaxStatusEnum != TaxStatusEnum.Gross)
            {
                var operativeTaxRate = configGeneral.BaseTaxRate;
                if (sale.SaleVehicles.Count > 0)
                {
                    // When the sale has a vehicle, the first sale vehicle's sale price tax rate
                    // replaces the base rate, so all four payments share that rate.
                    operativeTaxRate = ((DOSaleVehicle)sale.SaleVehicles[0]).SalePriceTaxRate;
                }

                // Tax is worked out from each gross payment at the operative rate. It is then fed,
                // with the amount, into the conversion below, which overwrites both variables in
                // place.
                var financeTax = LookupBR.CalculateTax(TaxStatusEnum.Gross, financeAmount, operativeTaxRate, 0m);
                var depositTax = LookupBR.CalculateTax(TaxStatusEnum.Gross, depositAmount, operativeTaxRate, 0m);
                var dealerContributionTax = LookupBR.CalculateTax(TaxStatusEnum.Gross, dealerContribution, operativeTaxRate, 0m);
                var depreciationTax = LookupBR.CalculateTax(TaxStatusEnum.Gross, depreciationContribution, operativeTaxRate, 0m);

                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency, TaxStatusEnum.Gross,
                    financeAmount, financeTax, targetCurrency, targetTaxStatusEnum, out financeAmount, out financeTax);
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency, TaxStatusEnum.Gross,
                    depositAmount, depositTax, targetCurrency, targetTaxStatusEnum, out depositAmount, out depositTax);
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency, TaxStatusEnum.Gross,
                    dealerContribution, dealerContributionTax, targetCurrency, targetTaxStatusEnum,
                    out dealerContribution, out dealerContributionTax);
                LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency, TaxStatusEnum.Gross,
                    depreciationContribution, depreciationTax, targetCurrency, targetTaxStatusEnum, out depreciationContribution,
                    out depreciationTax);
            }

            // finance
            sale.SummaryPaymentDOSAmount = financeAmount;
            // The payment totals record no tax, because the tax values computed above are never
            // written to the sale.
            sale.SummaryPaymentDOSTaxAmount = 0m;
            sale.SummaryPaymentDODAmount = depositAmount;
            sale.SummaryPaymentDODTaxAmount = 0m;
            sale.SummaryPaymentOtherAmount = 0m;
            sale.SummaryPaymentOtherTaxAmount = 0m;

            // For Load and Rollover sales, the dealer contribution less depreciation is added to
            // the purchase total; for example, a 2000 contribution with 500 depreciation adds
            // 1500. For other types, the dealer contribution goes to the other-payment total and
            // depreciation is not used.
            if (sale.RecordType == SaleRecordType.Load || sale.RecordType == SaleRecordType.Rollover)
            {
                sale.SummaryPurchaseAmount += (dealerContribution - depreciationContribution);
                sale.SummaryPurchaseTaxAmount += 0m;
            }
            else
            {
                sale.SummaryPaymentOtherAmount += dealerContribution;
                sale.SummaryPaymentOtherTaxAmount += 0m;
            }

            // These profit calculations run before the SaleFinance profit fee, amount and tax
            // fields are read and converted below.
            CalculateSaleProfitFinTerm(sale);
            CalculateSaleProfitCostEstFee(sale);
            CalculateSaleProfitCostSecRegFee(sale);
            CalculateSaleProfitAdminFee(sale);
            CalculateSaleProfitCostReferralFee(sale);

            var costEstFeeSubtotal = 0m;
            var costEstFeeTaxAmount = 0m;
            // Each profit item is converted from its own tax status and assigned with = rather
            // than +=, so these totals are replaced on every call.
            LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency, sale.SaleFinance.ProfitCostEstTaxStatusEnum,
            sale.SaleFinance.ProfitCostEstFee, sale.SaleFinance.ProfitCostEstTaxAmount, targetCurrency, targetTaxStatusEnum,
            out costEstFeeSubtotal, out costEstFeeTaxAmount);

            sale.SummaryProfitCostEstAmount = costEstFeeSubtotal;
            sale.SummaryProfitCostEstTaxAmount = costEstFeeTaxAmount;

            var costSecRegFeeSubtotal = 0m;
            var costSecRegFeeTaxAmount = 0m;
            LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency, sale.SaleFinance.ProfitCostSecRegTaxStatusEnum,
                sale.SaleFinance.ProfitCostSecRegFee, sale.SaleFinance.ProfitCostSecRegTaxAmount, targetCurrency, targetTaxStatusEnum,
                out costSecRegFeeSubtotal, out costSecRegFeeTaxAmount);

            sale.SummaryProfitCostSecRegAmount = costSecRegFeeSubtotal;
            sale.SummaryProfitCostSecRegTaxAmount = costSecRegFeeTaxAmount;

            var adminFeeSubtotal = 0m;
            var adminFeeTaxAmount = 0m;
            LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency, sale.SaleFinance.ProfitAdminTaxStatusEnum,
            sale.SaleFinance.ProfitAdminFee, sale.SaleFinance.ProfitAdminTaxAmount, targetCurrency, targetTaxStatusEnum,
            out adminFeeSubtotal, out adminFeeTaxAmount);

            sale.SummaryProfitAdminAmount = adminFeeSubtotal;
            sale.SummaryProfitAdminTaxAmount = adminFeeTaxAmount;

            var finTermSubtotal = 0m;
            var finTermTaxAmount = 0m;
            LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency, sale.SaleFinance.ProfitFinTermTaxStatusEnum,
            sale.SaleFinance.ProfitFinTermAmount, sale.SaleFinance.ProfitFinTermTaxAmount, targetCurrency, targetTaxStatusEnum,
            out finTermSubtotal, out finTermTaxAmount);

            sale.SummaryProfitFinTermAmount = finTermSubtotal;
            sale.SummaryProfitFinTermTaxAmount = finTermTaxAmount;

            var costReferralFeeSubtotal = 0m;
            var costReferralFeeTaxAmount = 0m;
            LookupBR.CalculateCurrencyTax(configGeneral.BaseCurrency, sale.SaleFinance.ProfitCostReferralFeeTaxStatusEnum,
            sale.SaleFinance.ProfitCostReferralFee, sale.SaleFinance.ProfitCostReferralFeeTaxAmount, targetCurrency, targetTaxStatusEnum,
            out costReferralFeeSubtotal, out costReferralFeeTaxAmount);

            sale.SummaryProfitCostReferralAmount = costReferralFeeSubtotal;
            sale.SummaryProfitCostReferralTaxAmount = costReferralFeeTaxAmount;

            // The amount financed is computed first because the payment total is derived from it.
            // The difference between the two is the interest; for example, 10000 financed and
            // repaid with 12000 in total gives 2000 interest.
            sale.SummaryFinanceTotal = CalculateAmountFinTerm(sale);
            var financeSchedule = CalculatePaymentTotal(sale.SaleFinance.FinTermPeriodId,
                sale.SaleFinance.FinTermCount, sale.SaleFinance.FinTermRate, sale.SummaryFinanceTotal);
            sale.SummaryFinanceInterest = financeSchedule - sale.SummaryFinanceTotal;

            var finSchedulePeriodEqvAmount = 0m;
            // A term count of zero leaves the per-period amount at zero instead of dividing by
            // zero.
            if (sale.SaleFinance.FinTermCount > 0)
            {
                finSchedulePeriodEqvAmount = financeSchedule / sale.SaleFinance.FinTermCount;
            }

            // Admin Fee

            var adminPeriodAmt = (TimePeriod)LookupBR.SelectLookupInternal(sale.SaleFinance.AdminFeePeriodId).Member;
            // Both lookups return internal lookup rows whose Member is cast to TimePeriod: one for
            // the admin fee's charging period and one for the finance term's period.
            var finAdminPeriodAmt = (TimePeriod)LookupBR.SelectLookupInternal(sale.SaleFinance.FinTermPeriodId).Member;

            // Expresses the term length, counted in finance periods, as a number of admin-fee
            // periods, and the admin fee total is that count times the per-period fee. If the
            // conversion returns 48 and the fee is 5, the total is 240.
            var eqvPeriodAmt = LookupBR.ConvertTimePeriod(sale.SaleFinance.FinTermCount, finAdminPeriodAmt, adminPeriodAmt);

            sale.SummaryAdminFeeAmount = eqvPeriodAmt * sale.SaleFinance.AdminFee;

            // Spreads the admin fee total back over the finance periods and adds it to the
            // per-period repayment; for example, 240 over 48 periods adds 5 to each period.
            if (sale.SaleFinance.FinTermCount > 0)
            {
                var adminFeePeriodEqvAmount = sale.SummaryAdminFeeAmount / sale.SaleFinance.FinTermCount;
                finSchedulePeriodEqvAmount += adminFeePeriodEqvAmount;
            }
            //// End of Admin Fee

            var weeksPerYear = LookupBR.ConvertTimePeriod(1, TimePeriod.Year, TimePeriod.Week);
            // Converting one year gives the weeks per year and months per year used to move
            // between repayment frequencies.
            var monthsPerYear = LookupBR.ConvertTimePeriod(1, TimePeriod.Year, TimePeriod.Month);
            // The per-period repayment is first turned into a weekly figure based on the finance
            // period. A weekly period is used as is, a fortnightly one is halved, and a monthly
            // one is scaled by months over weeks per year; with 12 and 52, a monthly 520 becomes
            // 120 a week. Any other period gives 0, and therefore zero for every repayment figure
            // below.
            if (finAdminPeriodAmt == TimePeriod.Week)
            {
                sale.SummaryRepaymentWeek = finSchedulePeriodEqvAmount;
            }
            else if (finAdminPeriodAmt == TimePeriod.Fortnight)
            {
                sale.SummaryRepaymentWeek = finSchedulePeriodEqvAmount / 2;
            }
            else if (finAdminPeriodAmt == TimePeriod.Month)
            {
                sale.SummaryRepaymentWeek = finSchedulePeriodEqvAmount * monthsPerYear / weeksPerYear;
            }
            else
            {
                sale.SummaryRepaymentWeek = 0;
            }

            // Every other frequency is derived from the weekly figure. With 52 weeks, 12 months
            // and 120 a week, the 48-week figure is 130, the fortnightly figure is 240 and the
            // monthly figure returns to 520.
            sale.SummaryRepaymentWeek48 = sale.SummaryRepaymentWeek * weeksPerYear / 48;
            sale.SummaryRepaymentFortnight = sale.SummaryRepaymentWeek * 2;
            sale.SummaryRepaymentMonth = sale.SummaryRepaymentWeek * weeksPerYear / monthsPerYear;
        }

        /// <summary>
        /// Groups the sales with null as the second argument and orders them by stock id, passing
        /// everything to the four-argument GroupSales overload.
        /// </summary>
        public void GroupSales(DOBaseCollection sales, SaleGroupBy groupBy)
        {
            GroupSales(sales, null, groupBy, SaleOrderBy.StockId);
        }
    }
}
