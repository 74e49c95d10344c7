/*
 * Saves one sale vehicle row and keeps its linked vehicle in step with it, and works out finance
 * and product profit figures for a sale. The save method picks one of three paths: update an
 * existing row, delete an existing row, or insert a new one. On a special purchase it rebuilds the
 * vehicle's special purchase charge as the sale price less the writeback in base currency; on a
 * purchase it changes the vehicle's status and advert states. Payment and present value use the
 * Visual Basic Pmt and PV functions with an annual percentage split per period. Each profit method
 * converts the sell and buy sides to tax-exclusive figures, subtracts them, rounds to two places
 * and writes the result back onto the sale.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.DataAccess;
using GarveRo.Core.Common.Extensions;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Extensions;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRTrade : BRBase
    {
        /// <summary>
        /// The branch depends on the two sale vehicle objects. If the old one is persisted and the
        /// new one is present, the row is updated. If the old one is persisted and the new one is
        /// null, the row is deleted. If the old one is null or still New and the new one is
        /// present, the row is inserted. When both are null nothing happens. newSale is read on
        /// every path, so it must not be null even when a row is being deleted.
        /// </summary>
        private void SaveSaleVehicleInternalCheckSpecialPurchase(DOSaleVehicle oldObject, DOSale oldSale, DOSaleVehicle newObject, DOSale newSale)
        {
            if (oldObject != null && oldObject.PersistenceStatus != ObjectPersistenceStatus.New && newObject != null)
            {
                // The vehicle is reloaded when it is missing or has no expenses, because
                // GetVehicleExpense below needs the expense list filled in.
                if (newObject.Vehicle == null || newObject.Vehicle.VehicleExpenses.Count == 0)
                    newObject.Vehicle = VehicleRules().SelectVehicle(newObject.VehicleId, true);

                newObject.Vehicle.CheckVehicleSoldStatus = true;

                // Read-only is checked on the old object's vehicle. If that vehicle is read-only
                // the method returns before DataAccess.Save, so the update is dropped without an
                // error, unlike the delete path, which throws.
                bool vehicleReadOnly = VehicleRules().IsVehicleReadOnly(oldObject.Vehicle);

                if (vehicleReadOnly)
                    return;

                //Check special purchase sale expense
                if (newSale.RecordType == SaleRecordType.Normal
                    && newObject.SaleVehicleType != SaleVehicleType.Purchase
                    && newObject.SaleVehicleType == SaleVehicleType.SpecialPurchase)
                {
                    DOConfigGeneral configGeneral = GeneralRules().SelectConfigGeneral();

                    decimal baseAmount = 0.0M;
                    decimal baseTaxAmount = 0.0M;

                    // Converts the writeback amount and tax from base currency into the sale
                    // price's tax status, so both sides can be subtracted like for like. With a
                    // sale price of 10000 and a writeback of 8000 on the same basis, the charge
                    // becomes 2000.
                    GeneralRules().CalculateCurrencyTax(configGeneral.BaseCurrency, newObject.WritebackTaxStatusEnum, newObject.WritebackAmount, newObject.WritebackTaxAmount, configGeneral.BaseCurrency, newObject.SalePriceTaxStatusEnum, out baseAmount, out baseTaxAmount);

                    DOVehicleExp vehicleExpense = newObject.Vehicle.GetVehicleExpense(VehicleExpenseType.SpecialPurchaseCharge);

                    // The expense is rewritten only when one of these five fields differs.
                    // Currency and tax rate are not compared, so a change to those alone leaves
                    // the expense as it was.
                    if (vehicleExpense.ExpenseAmount != newObject.SalePriceAmount - baseAmount
                        || vehicleExpense.ExpenseTaxAmount != newObject.SalePriceTaxAmount - baseTaxAmount
                        || vehicleExpense.ExpenseTaxStatusEnum != newObject.SalePriceTaxStatusEnum
                        || vehicleExpense.DealershipId != newSale.CompanyId
                        || vehicleExpense.ExpenseDate != newSale.EffectiveAccountingDate)
                    {
                        // The amount and base amount get the same value because the writeback was
                        // converted into base currency above and the currency is set to base here.
                        vehicleExpense.ExpenseCurrencyId = configGeneral.BaseCurrencyId;
                        vehicleExpense.ExpenseAmount = newObject.SalePriceAmount - baseAmount;
                        vehicleExpense.ExpenseTaxAmount = newObject.SalePriceTaxAmount - baseTaxAmount;
                        vehicleExpense.ExpenseTaxStatusEnum = newObject.SalePriceTaxStatusEnum;
                        vehicleExpense.ExpenseTaxRate = newObject.SalePriceTaxRate;
                        vehicleExpense.BaseAmount = newObject.SalePriceAmount - baseAmount;
                        vehicleExpense.BaseTaxAmount = newObject.SalePriceTaxAmount - baseTaxAmount;
                        vehicleExpense.DealershipId = newSale.CompanyId;
                        // The old date is captured before it is overwritten, so the loop below can
                        // find the other expenses that shared it.
                        DateTime oldDate = vehicleExpense.ExpenseDate;
                        vehicleExpense.ExpenseDate = newSale.EffectiveAccountingDate;
                        vehicleExpense.IsEstimate = false;

                        // For a sale that is not yet complete, effective account validation is
                        // switched off on this expense.
                        if (newSale.SaleStatusEnum != SaleStatus.Complete)
                        {
                            vehicleExpense.DisableEffectiveAccountValidation = true;
                        }
                        // The vehicle's purchase date follows the sale's effective accounting
                        // date, together with the expense dates moved below.
                        newObject.Vehicle.PurchaseDate = newSale.EffectiveAccountingDate;
                        foreach (DOVehicleExp thisExpense in newObject.Vehicle.VehicleExpenses)
                        {
                            // Purchase cost and purchase adjustment expenses keep their own dates
                            // and are never moved.
                            if (thisExpense.ExpenseType == VehicleExpenseType.PurchaseCost || thisExpense.ExpenseType == VehicleExpenseType.PurchaseAdjustment)
                                continue;

                            // The expense's date part is compared to the old value's date part,
                            // which ignores any time. Expenses on the same day as the old date
                            // are moved.
                            if (thisExpense.ExpenseDate.Date == oldDate.Date)
                            {
                                thisExpense.ExpenseDate = newSale.EffectiveAccountingDate;
                            }
                        }
                    }

                    // Write back the changes to our vehicle.
                    VehicleRules().SaveVehicle(oldObject.Vehicle, newObject.Vehicle);
                }

                // The sale vehicle row is saved whatever its type, but only after the read-only
                // check has let the method continue.
                DataAccess.Save(oldObject, newObject);
            }
            else if (oldObject != null && oldObject.PersistenceStatus != ObjectPersistenceStatus.New && newObject == null)
            {
                // Delete path. The vehicle is loaded with false as the second argument, where the
                // update and insert paths pass true.
                if (oldObject.Vehicle == null)
                    oldObject.Vehicle = VehicleRules().SelectVehicle(oldObject.VehicleId, false);

                oldObject.Vehicle.CheckVehicleSoldStatus = true;

                bool vehicleReadOnly = VehicleRules().IsVehicleReadOnly(oldObject.Vehicle);

                if (vehicleReadOnly)
                {
                    throw new ValidationException(LDA.Localize("VEHICLE_READ_ONLY_EXCEPTION1",
                        oldObject.Vehicle.StockNo));
                }

                // The row is deleted before the vehicle is changed, so a validation error raised
                // in the special purchase steps below comes after the delete call has been made.
                DataAccess.Delete(oldObject);

                if (newSale.RecordType == SaleRecordType.Normal)
                {
                    // Undoes what the insert path does for a purchase. The status goes back to
                    // InStock, and adverts on hold are published again.
                    if (oldObject.SaleVehicleType == SaleVehicleType.Purchase)
                    {
                        oldObject.Vehicle.VehicleStatusId = GeneralRules()
                            .SelectLookupInternal(LookupInternalCollection.VehicleStatus,
                                (int)VehicleStatus.InStock).LookupInternalId;

                        // Fix the advertising.
                        DOVehicleAdvertContainer vehicleAdvertContainer = oldObject.Vehicle.VehicleAdvertContainer;
                        if (vehicleAdvertContainer == null)
                            vehicleAdvertContainer = VehicleRules().SelectVehicleAdvertContainer(oldObject.Vehicle, true);
                        if (vehicleAdvertContainer != null)
                        {
                            // The copy taken before any change serves as the old state that
                            // SaveVehicleAdvertContainer compares against.
                            DOVehicleAdvertContainer oldVac = (DOVehicleAdvertContainer)vehicleAdvertContainer.Copy();
                            bool changed = false;
                            // Only PribeLia and Needacar adverts in Hold go back to Published.
                            // Facebook and Google adverts that were asked to be removed on insert
                            // are not restored here.
                            if (vehicleAdvertContainer.VehicleAdvertPribeLia != null && vehicleAdvertContainer.VehicleAdvertPribeLia.CurrentStatus == AdvertStatus.Hold)
                            {
                                vehicleAdvertContainer.VehicleAdvertPribeLia.CurrentStatus = AdvertStatus.Published;
                                changed = true;
                            }
                            if (vehicleAdvertContainer.VehicleAdvertNeedacar != null && vehicleAdvertContainer.VehicleAdvertNeedacar.CurrentStatus == AdvertStatus.Hold)
                            {
                                vehicleAdvertContainer.VehicleAdvertNeedacar.CurrentStatus = AdvertStatus.Published;
                                changed = true;
                            }
                            if (changed)
                                VehicleRules().SaveVehicleAdvertContainer(oldVac, vehicleAdvertContainer);
                        }

                        VehicleRules().SaveVehicle(null, oldObject.Vehicle);
                        return;
                    }
                    if (oldObject.SaleVehicleType == SaleVehicleType.SpecialPurchase)
                    {
                        // The removed entry is found by sale vehicle id in the sale's
                        // RemovedVehicles. If there is none, or its action is neither
                        // DeleteVehicle nor Void, the vehicle is left untouched.
                        DOSaleVehicle removedVehicle = (DOSaleVehicle)newSale.RemovedVehicles.Get(oldObject.SaleVehicleId);

                        if (removedVehicle != null)
                        {
                            if (removedVehicle.RemovedVehicleAction == RemovedVehicleAction.DeleteVehicle)
                            {
                                DOVehicle deleteVehicle = VehicleRules().SelectVehicle(removedVehicle.VehicleId, true);

                                // Deleting is refused while the vehicle still has a sale vehicle
                                // sale link. The message names the stock number and that sale's
                                // number.
                                if (deleteVehicle.SaleVehicleSale != null)
                                {
                                    throw new ValidationException(LDA.Localize("VEHICLE_NOT_DELETESALE",
                                        deleteVehicle.StockNo, deleteVehicle.SaleVehicleSale.Sale.SaleNo));
                                }
                                // The deletion reason is a localized text that carries this sale's
                                // number.
                                VehicleRules().DeleteVehicle(deleteVehicle, LDA.Localize("OTHER_DELSALE_SPC", newSale.SaleNo));
                                return;
                            }
                            if (removedVehicle.RemovedVehicleAction == RemovedVehicleAction.Void)
                            {
                                // Void keeps the vehicle but resets its purchase type from special
                                // purchase back to Normal.
                                oldObject.Vehicle.PurchaseTypeId = GeneralRules()
                                    .SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType,
                                        (int)VehiclePurchaseType.Normal).LookupInternalId;
                                VehicleRules().SaveVehicle(null, oldObject.Vehicle);
                                return;
                            }
                        }
                    }
                }
            }
            //Only new sale vehicle, not sale vehicle copy.
            else if ((oldObject == null || oldObject.PersistenceStatus == ObjectPersistenceStatus.New) && newObject != null)
            {
                // Insert path. This also covers an old object that exists but is still in New
                // status.
                if (newObject.Vehicle == null)
                    newObject.Vehicle = VehicleRules().SelectVehicle(newObject.VehicleId, true);

                newObject.Vehicle.CheckVehicleSoldStatus = true;

                // Set Vehicle Sale Status to in progress
                if (newSale.RecordType == SaleRecordType.Normal)
                {
                    if (newObject.SaleVehicleType == SaleVehicleType.Purchase)
                    {
                        // Only one Purchase row may exist per vehicle. Any earlier Purchase row
                        // for the same VehicleId raises a validation error before anything is
                        // changed.
                        DOSaleVehicle checkSaleVehicle = (DOSaleVehicle)DataAccess.SelectWhereSingleObject(typeof(DOSaleVehicle), "VehicleId = {0} AND SaleVehicleType = {1}", newObject.VehicleId, SaleVehicleType.Purchase);

                        if (checkSaleVehicle != null)
                        {
                            throw new ValidationException(LDA.Localize("VEHICLE_ALREADY_ADDED", newObject.Vehicle.StockNo));
                        }

                        // The status becomes PreSale and the vehicle is saved before the adverts
                        // are handled.
                        newObject.Vehicle.VehicleStatusId = GeneralRules()
                            .SelectLookupInternal(LookupInternalCollection.VehicleStatus,
                                (int)VehicleStatus.PreSale).LookupInternalId;
                        VehicleRules().SaveVehicle(null, newObject.Vehicle);

                        // Nix the advertising.
                        DOVehicleAdvertContainer vehicleAdvertContainer = newObject.Vehicle.VehicleAdvertContainer;
                        if (vehicleAdvertContainer == null)
                            vehicleAdvertContainer = VehicleRules().SelectVehicleAdvertContainer(newObject.Vehicle, true);
                        if (vehicleAdvertContainer != null)
                        {
                            DOVehicleAdvertContainer oldVac = (DOVehicleAdvertContainer)vehicleAdvertContainer.Copy();
                            bool changed = false;
                            // Facebook and Google adverts that are Published or Updated get Remove
                            // requested, with Update and Add cleared. Add and Remove return a new
                            // value, which is why each result is assigned back.
                            if (vehicleAdvertContainer.VehicleAdvertFacebook != null)
                            {
                                if (vehicleAdvertContainer.VehicleAdvertFacebook.CurrentStatus == AdvertStatus.Published || vehicleAdvertContainer.VehicleAdvertFacebook.CurrentStatus == AdvertStatus.Updated)
                                {
                                    vehicleAdvertContainer.VehicleAdvertFacebook.RequestedStatus = 
                                        vehicleAdvertContainer.VehicleAdvertFacebook.RequestedStatus.Add(
                                            AdvertActionType.Remove);
                                    vehicleAdvertContainer.VehicleAdvertFacebook.RequestedStatus =
                                        vehicleAdvertContainer.VehicleAdvertFacebook.RequestedStatus.Remove(
                                            AdvertActionType.Update);
                                    vehicleAdvertContainer.VehicleAdvertFacebook.RequestedStatus =
                                        vehicleAdvertContainer.VehicleAdvertFacebook.RequestedStatus.Remove(
                                            AdvertActionType.Add);
                                    changed = true;
                                }
                            }
                            if (vehicleAdvertContainer.VehicleAdvertGoogle != null)
                            {
                                if (vehicleAdvertContainer.VehicleAdvertGoogle.CurrentStatus == AdvertStatus.Published || vehicleAdvertContainer.VehicleAdvertGoogle.CurrentStatus == AdvertStatus.Updated)
                                {
                                    vehicleAdvertContainer.VehicleAdvertGoogle.RequestedStatus = 
                                        vehicleAdvertContainer.VehicleAdvertGoogle.RequestedStatus.Add(
                                            AdvertActionType.Remove);
                                    vehicleAdvertContainer.VehicleAdvertGoogle.RequestedStatus =
                                        vehicleAdvertContainer.VehicleAdvertGoogle.RequestedStatus.Remove(
                                            AdvertActionType.Update);
                                    vehicleAdvertContainer.VehicleAdvertGoogle.RequestedStatus =
                                        vehicleAdvertContainer.VehicleAdvertGoogle.RequestedStatus.Remove(
                                            AdvertActionType.Add);
                                    changed = true;
                                }
                            }
                            // PribeLia and Needacar are put on hold rather than removed, which lets
                            // removal from the sale restore them.
                            if (vehicleAdvertContainer.VehicleAdvertPribeLia != null && vehicleAdvertContainer.VehicleAdvertPribeLia.CurrentStatus == AdvertStatus.Published)
                            {
                                vehicleAdvertContainer.VehicleAdvertPribeLia.CurrentStatus = AdvertStatus.Hold;
                                changed = true;
                            }
                            if (vehicleAdvertContainer.VehicleAdvertNeedacar != null && vehicleAdvertContainer.VehicleAdvertNeedacar.CurrentStatus == AdvertStatus.Published)
                            {
                                vehicleAdvertContainer.VehicleAdvertNeedacar.CurrentStatus = AdvertStatus.Hold;
                                changed = true;
                            }
                            if (changed)
                                VehicleRules().SaveVehicleAdvertContainer(oldVac, vehicleAdvertContainer);
                        }
                    }
                    else if (newObject.SaleVehicleType == SaleVehicleType.SpecialPurchase)
                    {
                        // Same charge calculation as the update path. Here, though, other expense
                        // dates are not moved, validation is not switched off, and the purchase
                        // type is set to SpecialPurchase.
                        DOConfigGeneral configGeneral = GeneralRules().SelectConfigGeneral();

                        decimal baseAmount = 0.0M;
                        decimal baseTaxAmount = 0.0M;

                        GeneralRules().CalculateCurrencyTax(configGeneral.BaseCurrency, newObject.WritebackTaxStatusEnum, newObject.WritebackAmount, newObject.WritebackTaxAmount, configGeneral.BaseCurrency, newObject.SalePriceTaxStatusEnum, out baseAmount, out baseTaxAmount);

                        DOVehicleExp vehicleExpense = newObject.Vehicle.GetVehicleExpense(VehicleExpenseType.SpecialPurchaseCharge);

                        if (vehicleExpense.ExpenseAmount != newObject.SalePriceAmount - baseAmount
                            || vehicleExpense.ExpenseTaxAmount != newObject.SalePriceTaxAmount - baseTaxAmount
                            || vehicleExpense.ExpenseTaxStatusEnum != newObject.SalePriceTaxStatusEnum
                            || vehicleExpense.DealershipId != newSale.CompanyId
                            || vehicleExpense.ExpenseDate != newSale.EffectiveAccountingDate)
                        {
                            vehicleExpense.ExpenseCurrencyId = configGeneral.BaseCurrencyId;
                            vehicleExpense.ExpenseAmount = newObject.SalePriceAmount - baseAmount;
                            vehicleExpense.ExpenseTaxAmount = newObject.SalePriceTaxAmount - baseTaxAmount;
                            vehicleExpense.ExpenseTaxStatusEnum = newObject.SalePriceTaxStatusEnum;
                            vehicleExpense.ExpenseTaxRate = newObject.SalePriceTaxRate;
                            vehicleExpense.BaseAmount = newObject.SalePriceAmount - baseAmount;
                            vehicleExpense.BaseTaxAmount = newObject.SalePriceTaxAmount - baseTaxAmount;
                            vehicleExpense.DealershipId = newSale.CompanyId;
                            vehicleExpense.ExpenseDate = newSale.EffectiveAccountingDate;
                            vehicleExpense.IsEstimate = false;
                        }

                        newObject.Vehicle.PurchaseTypeId = GeneralRules()
                            .SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType,
                                (int)VehiclePurchaseType.SpecialPurchase).LookupInternalId;
                        VehicleRules().SaveVehicle(null, newObject.Vehicle);
                    }
                }

                // Passing null as the old object makes this save an insert.
                DataAccess.Save(null, newObject);
            }
        }

        /// <summary>
        /// Work is done only when recursive is false. With recursive true the method returns
        /// without saving anything.
        /// </summary>
        public void SaveSales(DOBaseCollection oldObjects, DOBaseCollection newObjects, bool recursive)
        {
            if (recursive == false)
            {

                // The flag BeginTransaction returns is handed back to Commit or Rollback
                // unchanged. A failed save is rolled back and rethrown with its original stack.
                bool newTranscation = DataAccess.BeginTransaction();

                try
                {
                    DataAccess.Save(oldObjects, newObjects);

                    DataAccess.CommitTransaction(newTranscation);
                }
                catch
                {
                    DataAccess.RollbackTransaction(newTranscation);
                    throw;
                }
                return;
            }
        }

        /// <summary>
        /// The total repaid over the loan is the per-period payment times the period count. For
        /// example, 12 payments of 888.49 give 10661.88.
        /// </summary>
        public decimal CalculatePaymentTotal(TimePeriod period, int periodCount, decimal rate, decimal amount)
        {
            decimal payment = CalculatePayment(period, periodCount, rate, amount);
            return periodCount * payment;
        }

        /// <summary>
        /// Turns the lookup id into a TimePeriod through the lookup's Member, then computes the
        /// total.
        /// </summary>
        private decimal CalculatePaymentTotal(Guid lookupInternalId, int periodCount, decimal rate, decimal amount)
        {
            TimePeriod period = (TimePeriod)GeneralRules().SelectLookupInternal(lookupInternalId).Member;
            return CalculatePaymentTotal(period, periodCount, rate, amount);
        }

        /// <summary>
        /// rate is an annual percentage. It is divided by the number of periods in a year, as
        /// ConvertTimePeriod gives it, and then by 100. If that gives 12 for monthly periods, 12%
        /// over 12 periods on 10000 is 1% a period, and Pmt returns -888.49, which is negated to
        /// 888.49. A zero period count per year gives rate 0, so Pmt spreads the amount evenly. A
        /// periodCount of zero or less returns 0 without calling Pmt.
        /// </summary>
        private decimal CalculatePayment(TimePeriod period, int periodCount, decimal rate, decimal amount)
        {
            decimal yearlyAmount = GeneralRules().ConvertTimePeriod(1, TimePeriod.Year, period);
            decimal yearlyRate = yearlyAmount > 0 ? rate/yearlyAmount : 0;

            decimal totalAmount = 0;

            if (periodCount > 0)
                totalAmount = -(decimal)Microsoft.VisualBasic.Financial.Pmt((double)(yearlyRate / (decimal)100), periodCount, (double)amount, 0, Microsoft.VisualBasic.DueDate.EndOfPeriod);

            return totalAmount;
        }

        /// <summary>
        /// Same as above, with the period looked up from a lookup id.
        /// </summary>
        private decimal CalculatePayment(Guid lookupInternalId, int periodCount, decimal rate, decimal amount)
        {
            TimePeriod period = (TimePeriod)GeneralRules().SelectLookupInternal(lookupInternalId).Member;
            return CalculatePayment(period, periodCount, rate, amount);
        }

        /// <summary>
        /// Present value of periodCount end-of-period payments of amount at the same per-period
        /// rate, negated to be positive. Payments of 888.49 over 12 periods at 1% give about 10000.
        /// </summary>
        private decimal CalculatePV(TimePeriod period, int periodCount, decimal rate, decimal amount)
        {
            decimal yearlyAmount = GeneralRules().ConvertTimePeriod(1, TimePeriod.Year, period);
            decimal yearlyRate = yearlyAmount > 0 ? rate/yearlyAmount : 0;

            decimal totalAmount = 0;

            if (periodCount > 0)
                totalAmount = -(decimal)Microsoft.VisualBasic.Financial.PV((double)(yearlyRate / (decimal)100), periodCount, (double)amount, 0, Microsoft.VisualBasic.DueDate.EndOfPeriod);

            return totalAmount;
        }

        /// <summary>
        /// Same as above, with the period looked up from a lookup id.
        /// </summary>
        private decimal CalculatePV(Guid lookupInternalId, int periodCount, decimal rate, decimal amount)
        {
            TimePeriod period = (TimePeriod)GeneralRules().SelectLookupInternal(lookupInternalId).Member;
            return CalculatePV(period, periodCount, rate, amount);
        }
        
        /// <summary>
        /// Skipped when the profit is overridden. The customer's payment is worked out at the sell
        /// rate, then discounted at the buy rate, and the profit is that present value less the
        /// amount financed. Take 10000 at 12% and a buy rate of 6%, monthly over 12 periods: the
        /// payment is 888.49, and its present value at 0.5% is about 10323, so the profit is about
        /// 323.
        /// </summary>
        public void CalculateSaleProfitFinTerm(DOSale newObject)
        {
            if (newObject.SaleFinance.ProfitFinTermOverride == false)
            {
                DOConfigGeneral configGeneral = GeneralRules().SelectConfigGeneral();
                decimal finTotal = this.CalculateAmountFinTerm(newObject);

                decimal sellFinTotal = CalculatePayment(newObject.SaleFinance.FinTermPeriodId,
                    newObject.SaleFinance.FinTermCount, newObject.SaleFinance.FinTermRate,
                    finTotal);
                decimal sellPresentValue = CalculatePV(newObject.SaleFinance.FinTermPeriodId,
                    newObject.SaleFinance.FinTermCount,
                    newObject.SaleFinance.BuyFinTermRate, sellFinTotal);

                // The finance profit carries no tax and a tax amount of zero, but its tax rate is
                // still set to the configured base rate.
                newObject.SaleFinance.ProfitFinTermTaxStatusEnum = TaxStatusEnum.NoTax;
                // We need to round our profit calculations because some banks only accept 2 decimal points for money.
                newObject.SaleFinance.ProfitFinTermAmount = Math.Round(sellPresentValue - finTotal, 2);
                newObject.SaleFinance.ProfitFinTermTaxAmount = 0.0M;
                newObject.SaleFinance.ProfitFinTermTaxRate = configGeneral.BaseTaxRate;
            }
        }

        /// <summary>
        /// The amount financed is the finance amount plus the tax-exclusive fees added in
        /// CalculateFinanceTotal.
        /// </summary>
        private decimal CalculateAmountFinTerm(DOSale sale)
        {
            return CalculateFinanceTotal(sale, sale.SaleFinance.FinAmount);
        }

        public decimal CalculateFinanceTotalUsingUnallocatedAmount(DOSale newObject)
        {
            TaxStatusEnum taxStatus = TaxStatusEnum.Exclusive;

            DOConfigGeneral configGeneral = GeneralRules().SelectConfigGeneral();

            // CalculateSummary fills in the sale's summary balance fields in base currency on a
            // tax-exclusive basis. This must happen before those fields are read below.
            this.CalculateSummary(newObject, configGeneral.BaseCurrency, taxStatus); 

            // The part not yet allocated is the balance net price less the cash instalments
            // already entered.
            decimal finAmountUnallocated = newObject.SummaryBalanceNetPrice - newObject.SummaryBalanceCashInstallments;

            return CalculateFinanceTotal(newObject, finAmountUnallocated);
        }

        /// <summary>
        /// Adds the tax-exclusive security registration, establishment and referral fees to amount
        /// and drops their tax. For example, 10000 plus fees of 50, 200 and 100 gives 10350.
        /// </summary>
        private decimal CalculateFinanceTotal(DOSale newObject, decimal amount)
        {
            TaxStatusEnum taxStatus = TaxStatusEnum.Exclusive;

            DOConfigGeneral configGeneral = GeneralRules().SelectConfigGeneral();

            decimal finRegTotal = amount;

            decimal ltRegBaseAmount = 0.0M,
                ltRegBaseTax = 0.0M;

            GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.CostSecRegTaxStatusEnum,
                newObject.SaleFinance.CostSecRegFee, newObject.SaleFinance.CostSecRegTaxAmount, taxStatus,
                out ltRegBaseAmount, out ltRegBaseTax);
            finRegTotal += ltRegBaseAmount;

            decimal ltEstBaseAmount = 0.0M,
                ltEstBaseTax = 0.0M;

            GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.CostEstTaxStatusEnum,
                newObject.SaleFinance.CostEstFee, newObject.SaleFinance.CostEstTaxAmount, taxStatus,
                out ltEstBaseAmount, out ltEstBaseTax);
            finRegTotal += ltEstBaseAmount;

            decimal ltRefBaseAmount = 0.0M,
                ltRefBaseTax = 0.0M;

            GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.CostReferralTaxStatusEnum,
                newObject.SaleFinance.CostReferralFee, newObject.SaleFinance.CostReferralTaxAmount, taxStatus,
                out ltRefBaseAmount, out ltRefBaseTax);
            finRegTotal += ltRefBaseAmount;

            return finRegTotal;
        }

        /// <summary>
        /// Establishment fee profit is the sell fee less the buy fee, both made tax-exclusive
        /// first, with the fee and the tax each rounded on their own.
        /// </summary>
        public void CalculateSaleProfitCostEstFee(DOSale newObject)
        {
            TaxStatusEnum taxStatus = TaxStatusEnum.Exclusive;

            DOConfigGeneral configGeneral = GeneralRules().SelectConfigGeneral();

            decimal sellCostEstFee, sellCostEstTax;

            GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.CostEstTaxStatusEnum,
                newObject.SaleFinance.CostEstFee, newObject.SaleFinance.CostEstTaxAmount, taxStatus,
                out sellCostEstFee, out sellCostEstTax);

            decimal buyCostEstFee, buyCostEstTax;

            GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.BuyCostEstTaxStatusEnum,
                newObject.SaleFinance.BuyCostEstFee, newObject.SaleFinance.BuyCostEstTaxAmount, taxStatus,
                out buyCostEstFee, out buyCostEstTax);

            // We need to round our profit calculations because some banks only accept 2 decimal points for money.
            newObject.SaleFinance.ProfitCostEstTaxStatusEnum = taxStatus;
            newObject.SaleFinance.ProfitCostEstFee = Math.Round(sellCostEstFee - buyCostEstFee, 2);
            newObject.SaleFinance.ProfitCostEstTaxAmount = Math.Round(sellCostEstTax - buyCostEstTax, 2);
            // The tax rate is derived from the rounded profit and its tax, not copied from either
            // side.
            newObject.SaleFinance.ProfitCostEstTaxRate = GeneralRules()
                .CalculateTaxRate(taxStatus, newObject.SaleFinance.ProfitCostEstFee,
                    newObject.SaleFinance.ProfitCostEstTaxAmount);
        }

        /// <summary>
        /// Same sell-less-buy calculation as for the establishment fee, applied to the referral fee
        /// fields.
        /// </summary>
        public void CalculateSaleProfitCostReferralFee(DOSale newObject)
        {
            TaxStatusEnum taxStatus = TaxStatusEnum.Exclusive;

            DOConfigGeneral configGeneral = GeneralRules().SelectConfigGeneral();

            decimal sellCostReferralFee, sellCostReferralTax;

            GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.CostReferralTaxStatusEnum,
                newObject.SaleFinance.CostReferralFee, newObject.SaleFinance.CostReferralTaxAmount, taxStatus,
                out sellCostReferralFee, out sellCostReferralTax);

            decimal buyCostReferralFee, buyCostReferralTax;

            GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.BuyCostReferralTaxStatusEnum,
                newObject.SaleFinance.BuyCostReferralFee, newObject.SaleFinance.BuyCostReferralTaxAmount, taxStatus,
                out buyCostReferralFee, out buyCostReferralTax);

            // We need to round our profit calculations because some banks only accept 2 decimal points for money.
            newObject.SaleFinance.ProfitCostReferralFeeTaxStatusEnum = taxStatus;
            newObject.SaleFinance.ProfitCostReferralFee = Math.Round(sellCostReferralFee - buyCostReferralFee, 2);
            newObject.SaleFinance.ProfitCostReferralFeeTaxAmount = Math.Round(sellCostReferralTax - buyCostReferralTax,
                2);
            newObject.SaleFinance.ProfitCostReferralFeeTaxRate = GeneralRules()
                .CalculateTaxRate(taxStatus, newObject.SaleFinance.ProfitCostReferralFee,
                    newObject.SaleFinance.ProfitCostReferralFeeTaxAmount);
        }

        /// <summary>
        /// Same sell-less-buy calculation, applied to the security registration fee fields.
        /// </summary>
        public void CalculateSaleProfitCostSecRegFee(DOSale newObject)
        {
            TaxStatusEnum taxStatus = TaxStatusEnum.Exclusive;

            DOConfigGeneral configGeneral = GeneralRules().SelectConfigGeneral();

            decimal sellCostSecRegFee, sellCostSecRegTax;

            GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.CostSecRegTaxStatusEnum,
                newObject.SaleFinance.CostSecRegFee, newObject.SaleFinance.CostSecRegTaxAmount, taxStatus,
                out sellCostSecRegFee, out sellCostSecRegTax);

            decimal buyCostSecRegFee, buyCostSecRegTax;

            GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.BuyCostSecRegTaxStatusEnum,
                newObject.SaleFinance.BuyCostSecRegFee, newObject.SaleFinance.BuyCostSecRegTaxAmount, taxStatus,
                out buyCostSecRegFee, out buyCostSecRegTax);

            // We need to round our profit calculations because some banks only accept 2 decimal points for money.
            newObject.SaleFinance.ProfitCostSecRegTaxStatusEnum = taxStatus;
            newObject.SaleFinance.ProfitCostSecRegFee = Math.Round(sellCostSecRegFee - buyCostSecRegFee, 2);
            newObject.SaleFinance.ProfitCostSecRegTaxAmount = Math.Round(sellCostSecRegTax - buyCostSecRegTax, 2);
            newObject.SaleFinance.ProfitCostSecRegTaxRate = GeneralRules()
                .CalculateTaxRate(taxStatus, newObject.SaleFinance.ProfitCostSecRegFee,
                    newObject.SaleFinance.ProfitCostSecRegTaxAmount);
        }

        /// <summary>
        /// Skipped when overridden. The admin fee is charged per admin period, so the loan term is
        /// converted into admin periods and both the fee and its tax are scaled by that count. A
        /// 36-month loan with a monthly fee gives 36; with a yearly fee it gives 3. With 36
        /// periods, a sell fee of 5 and a buy fee of 3 on an exclusive basis, the profit is 72.
        /// </summary>
        public void CalculateSaleProfitAdminFee(DOSale newObject)
        {
            if (newObject.SaleFinance.ProfitAdminFeeOverride == false)
            {
                TaxStatusEnum taxStatus = TaxStatusEnum.Exclusive;

                DOConfigGeneral configGeneral = GeneralRules().SelectConfigGeneral();

                TimePeriod finTimePeriod =
                    (TimePeriod)GeneralRules().SelectLookupInternal(newObject.SaleFinance.FinTermPeriodId).Member;
                TimePeriod adminTimePeriod =
                    (TimePeriod)GeneralRules().SelectLookupInternal(newObject.SaleFinance.AdminFeePeriodId).Member;

                // The converted count is a decimal, so a term that does not divide evenly into
                // admin periods scales the fee by a fraction.
                decimal periodsPerLoan = GeneralRules().ConvertTimePeriod(newObject.SaleFinance.FinTermCount, finTimePeriod,
                    adminTimePeriod);

                decimal sellAdminFee, sellAdminTax;

                GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.AdminTaxStatusEnum,
                    newObject.SaleFinance.AdminFee * periodsPerLoan, newObject.SaleFinance.AdminTaxAmount * periodsPerLoan, taxStatus,
                    out sellAdminFee, out sellAdminTax);

                decimal buyAdminFee, buyAdminTax;

                GeneralRules().CalculateCurrencyTax(newObject.SaleFinance.BuyAdminTaxStatusEnum,
                    newObject.SaleFinance.BuyAdminFee * periodsPerLoan, newObject.SaleFinance.BuyAdminTaxAmount * periodsPerLoan, taxStatus,
                    out buyAdminFee, out buyAdminTax);

                // We need to round our profit calculations because some banks only accept 2 decimal points for money.
                newObject.SaleFinance.ProfitAdminTaxStatusEnum = taxStatus;
                newObject.SaleFinance.ProfitAdminFee = Math.Round(sellAdminFee - buyAdminFee, 2);
                newObject.SaleFinance.ProfitAdminTaxAmount = Math.Round(sellAdminTax - buyAdminTax, 2);
                newObject.SaleFinance.ProfitAdminTaxRate = GeneralRules()
                    .CalculateTaxRate(taxStatus, newObject.SaleFinance.ProfitAdminFee,
                        newObject.SaleFinance.ProfitAdminTaxAmount);
            }
        }

        /// <summary>
        /// Product profit adds the sales commission to the sell amount less the purchase amount,
        /// all on a tax-exclusive basis. A sell price of 1000, a purchase price of 600 and a
        /// commission of 50 give a profit of 450.
        /// </summary>
        public void CalculateSaleProfitProduct(DOSaleProduct newObject)
        {
            TaxStatusEnum taxStatus = TaxStatusEnum.Exclusive;

            DOConfigGeneral configGeneral = GeneralRules().SelectConfigGeneral();

            decimal sellAmount, sellTax;

            GeneralRules().CalculateCurrencyTax(newObject.SaleTaxStatusEnum, newObject.SaleAmount, newObject.SaleTaxAmount,
                taxStatus, out sellAmount, out sellTax);

            decimal purchaseAmount, purchaseTax;

            GeneralRules().CalculateCurrencyTax(newObject.PurTaxStatusEnum, newObject.PurAmount, newObject.PurTaxAmount,
                taxStatus, out purchaseAmount, out purchaseTax);

            decimal sellCommisionAmount, sellCommisionTax;

            GeneralRules().CalculateCurrencyTax(newObject.SaleComTaxStatusEnum,
                newObject.SaleComAmount, newObject.SaleComTaxAmount, taxStatus,
                out sellCommisionAmount, out sellCommisionTax);

            // We need to round our profit calculations because some banks only accept 2 decimal points for money.
            newObject.ProfitTaxStatusEnum = taxStatus;
            newObject.ProfitAmount = Math.Round(sellAmount - purchaseAmount + sellCommisionAmount, 2);
            newObject.ProfitTaxAmount = Math.Round(sellTax - purchaseTax + sellCommisionTax, 2);
            // The profit tax rate is worked back from the rounded profit amount and tax, in the
            // same way as the fee profits.
            newObject.ProfitTaxRate = GeneralRules()
                .CalculateTaxRate(taxStatus, newObject.ProfitAmount, newObject.ProfitTaxAmount);
        }
    }
}
