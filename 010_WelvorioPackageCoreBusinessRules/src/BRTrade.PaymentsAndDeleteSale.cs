/*
 * Computes money figures for a sale and its products and deletes a sale together with the records
 * that hang off it. The finance profit, warranty-class and licence-fee methods read configuration
 * and products through the data access layer and write amounts and tax back onto the sale objects
 * in place. DeleteSale checks for blocking products and signing requests and may move opportunity
 * activities to another opportunity. It then deletes tasks, child records and the sale inside one
 * transaction and, for STK sales, logs a system event using the text from GetSaleFullDescription.
 * HighlightOtherUnitCost gathers formatted amounts for SearchOtherStringColumn.
 */
using System;
using System.Collections.Generic;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.Package.Core.BusinessRules
{
  public partial class BRTrade : BRBase
  {
    /// <summary>
    /// Sums the profit components of the sale's finance record that the sale has switched on, each
    /// re-expressed under one tax status, and writes the rounded totals back onto SaleFinance.
    /// </summary>
    private void CalculatePrefinanceProfit(DOSale sale)
    {
      // Every component is converted to this status, and the same value is stored as the total's
      // status at the end, so the summed amount and the summed tax share one tax basis.
      TaxStatusEnum transTaxStatusEnum =TaxStatusEnum.IncIncBase;                                                       

      DOConfigGeneral configGeneral = m_DataAccess.SelectConfigGeneral();

      decimal saleFinanceProfitTotalAmount;
      decimal saleFinanceProfitTotalTaxAmount;
      // These start at zero because each out assignment below runs only when its mode is enabled,
      // while the sums read all of them; a disabled mode therefore adds nothing.
      decimal saleFinanceProfitTermAmount = 0;
      decimal saleFinanceProfitTermTaxAmount = 0;
      decimal saleFinanceProfitCostEstFee = 0;
      decimal saleFinanceProfitCostEstTaxAmount = 0;
      decimal saleFinanceProfitCostRegFee = 0;
      decimal saleFinanceProfitCostRegTaxAmount = 0;
      decimal saleFinanceProfitAdminFee = 0;
      decimal saleFinanceProfitAdminTaxAmount = 0;
      decimal saleFinanceProfitCostReferralFee = 0;
      decimal saleFinanceProfitCostReferralTaxAmount = 0;

      //Finance
      if (sale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.Finance))
      {
        // CalculateCurrencyTax takes the component's stored status, amount and tax and returns,
        // through the two out parameters, the amount and tax re-expressed under
        // transTaxStatusEnum.
        this.m_DataAccess.CalculateCurrencyTax(sale.SaleFinance.ProfitFinTermTaxStatusEnum, sale.SaleFinance.ProfitFinTermAmount, sale.SaleFinance.ProfitFinTermTaxAmount, transTaxStatusEnum, out saleFinanceProfitTermAmount, out saleFinanceProfitTermTaxAmount);
      }

      //Cost.Estimate
      if (sale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.CostEstimate))
      {
        this.m_DataAccess.CalculateCurrencyTax(sale.SaleFinance.ProfitCostEstTaxStatusEnum, sale.SaleFinance.ProfitCostEstFee, sale.SaleFinance.ProfitCostEstTaxAmount, transTaxStatusEnum, out saleFinanceProfitCostEstFee, out saleFinanceProfitCostEstTaxAmount);
      }

      //Cost.Registration
      if (sale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.CostRegistration))
      {
        this.m_DataAccess.CalculateCurrencyTax(sale.SaleFinance.ProfitCostSecRegTaxStatusEnum, sale.SaleFinance.ProfitCostSecRegFee, sale.SaleFinance.ProfitCostSecRegTaxAmount, transTaxStatusEnum, out saleFinanceProfitCostRegFee, out saleFinanceProfitCostRegTaxAmount);
      }

      //Admin
      if (sale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.Admin))
      {
        this.m_DataAccess.CalculateCurrencyTax(sale.SaleFinance.ProfitAdminTaxStatusEnum, sale.SaleFinance.ProfitAdminFee, sale.SaleFinance.ProfitAdminTaxAmount, transTaxStatusEnum, out saleFinanceProfitAdminFee, out saleFinanceProfitAdminTaxAmount);
      }

      //Cost.RegFee
      if (sale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.CostReferralFee))
      {
        this.m_DataAccess.CalculateCurrencyTax(sale.SaleFinance.ProfitCostReferralFeeTaxStatusEnum, sale.SaleFinance.ProfitCostReferralFee, sale.SaleFinance.ProfitCostReferralFeeTaxAmount, transTaxStatusEnum, out saleFinanceProfitCostReferralFee, out saleFinanceProfitCostReferralTaxAmount);

              }

      // Components are summed before any rounding, so rounding happens once on the total. Example:
      // term 100.004 plus cost estimate 50.003 with other modes off gives 150.007, stored below as
      // 150.01.
      saleFinanceProfitTotalAmount = saleFinanceProfitTermAmount + saleFinanceProfitCostEstFee + saleFinanceProfitCostRegFee + saleFinanceProfitAdminFee +
                                     saleFinanceProfitCostReferralFee;
      saleFinanceProfitTotalTaxAmount = saleFinanceProfitTermTaxAmount + saleFinanceProfitCostEstTaxAmount + saleFinanceProfitCostRegTaxAmount + saleFinanceProfitAdminTaxAmount +
                                        saleFinanceProfitCostReferralTaxAmount;

      sale.SaleFinance.ProfitTotalTaxStatusEnum = transTaxStatusEnum;
      // Math.Round without a mode uses banker's rounding, so a midpoint such as 2.345 becomes
      // 2.34, not 2.35.
      sale.SaleFinance.ProfitTotalAmount = Math.Round(saleFinanceProfitTotalAmount, 2);
      sale.SaleFinance.ProfitTotalTaxAmount = Math.Round(saleFinanceProfitTotalTaxAmount, 2);
    }
    #region CalculatePaymentInsurance

    /// <summary>
    /// Prices the sale's warranty-class product; when GetSaleProduct finds none and returns null,
    /// the overload below changes nothing.
    /// </summary>
    public void CalculatePaymentInsurance(DOSale sale)
    {
      DOSaleProduct saleProduct = sale.GetSaleProduct(ProductClass.Service_WarrantySCH);

      CalculatePaymentInsurance(sale, saleProduct);
    }

    /// <summary>
    /// Recomputes purchase, sale and, for the admin subclass, commission amounts of one sale
    /// product from a price base, working on the product object in place.
    /// </summary>
    private void CalculatePaymentInsurance(DOSale sale, DOSaleProduct saleProduct)
    {
      if (saleProduct != null)
      {
        DOProduct product = saleProduct.Product;

        // The attached Product is used only when it is present and its id matches ProductId;
        // otherwise it is reloaded, so a product object left over from an earlier product choice
        // is not priced against.
        if (saleProduct.Product == null || saleProduct.Product.ProductId != saleProduct.ProductId)
        {
          product = this.SelectProduct(saleProduct.ProductId);
        }
        if (product != null)
        {
          // Default base is the finance total less the sale's payment insurance summary, never
          // below zero.
          decimal priceBase = CalculatePaymentInsurancePriceBase(sale);

          // With a benefit option the finance-based base is replaced outright: BenefitAmount 20
          // over PeriodCount 36 gives 720.
          if (product.HasBenefitOption)
            priceBase = saleProduct.BenefitAmount * saleProduct.PeriodCount;

          // JointFactor is a percentage applied after the benefit override, so it scales whichever
          // base was chosen: factor 25 on 720 gives 720 × 1.25 = 900.
          if (product.HasJointOption && saleProduct.IsJoint)
            priceBase *= 1 + product.JointFactor/100M;

          decimal saleSubAmount;

          // Admin subclass path: sale and purchase start from one shared floored sub-amount, and
          // commission is taken from the final sale amount.
          if (product.ProductSubClass == ProductSubClass.Service_WarrantySCH_Admin)
          {
            // Each tax status is remapped before its tax is calculated: IncInc becomes IncExc and
            // ExcInc becomes IncIncBase; any other status is kept. The same mapping is repeated
            // for the purchase, sale and commission statuses below.
            if (saleProduct.SaleTaxStatusEnum == TaxStatusEnum.IncInc)
              saleProduct.SaleTaxStatusEnum = TaxStatusEnum.IncExc;
            else if (saleProduct.SaleTaxStatusEnum == TaxStatusEnum.ExcInc)
              saleProduct.SaleTaxStatusEnum = TaxStatusEnum.IncIncBase;

            // SaleRate is a percentage and the result is cut down to cents, not rounded: base 900
            // at rate 7.555 gives 6799.5, floored to 6799, divided by 100 to 67.99.
            saleSubAmount = Math.Floor(priceBase * saleProduct.SaleRate) / 100M;
            // The offset from CalculateRate, using the sale offset method and amount, is rounded
            // to cents and added to the floored sub-amount; tax is then worked out on that final
            // amount.
            saleProduct.SaleAmount = saleSubAmount + Math.Round(this.m_DataAccess.CalculateRate(saleSubAmount, saleProduct.SaleOffsetRateMethod, saleProduct.SaleOffsetAmount), 2);
            saleProduct.SaleTaxAmount = this.m_DataAccess.CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);

            // The purchase side takes the sale's tax status, tax rate and rate, and begins from
            // the same saleSubAmount, so it differs from the sale amount only through its own
            // offset.
            saleProduct.PurTaxStatusEnum = saleProduct.SaleTaxStatusEnum;
            saleProduct.PurTaxRate = saleProduct.SaleTaxRate;
            saleProduct.PurRate = saleProduct.SaleRate;
            saleProduct.PurAmount = saleSubAmount + Math.Round(this.m_DataAccess.CalculateRate(saleSubAmount, saleProduct.PurOffsetRateMethod, saleProduct.PurOffsetAmount), 2);
            saleProduct.PurTaxAmount = this.m_DataAccess.CalculateTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxRate, saleProduct.PurTaxAmount);

            //Warranties Commission
            if (saleProduct.SaleComTaxStatusEnum == TaxStatusEnum.IncInc)
              saleProduct.SaleComTaxStatusEnum = TaxStatusEnum.IncExc;
            else if (saleProduct.SaleComTaxStatusEnum == TaxStatusEnum.ExcInc)
              saleProduct.SaleComTaxStatusEnum = TaxStatusEnum.IncIncBase;

            // Commission is SaleComRate percent of the final sale amount and is left unrounded
            // here: 67.99 at 10 gives 6.799.
            saleProduct.SaleComAmount = saleProduct.SaleAmount * (saleProduct.SaleComRate / 100M);
            saleProduct.SaleComTaxAmount = this.m_DataAccess.CalculateTax(saleProduct.SaleComTaxStatusEnum, saleProduct.SaleComAmount, saleProduct.SaleComTaxRate, saleProduct.SaleComTaxAmount);
            // Returning here means the currency display string at the end is refreshed only for
            // the non-admin path.
            return;
          }
          else
          {
            // Non-admin path: purchase and sale are each priced as their own rate percent of the
            // base, rounded to cents, with the same status remapping first.
            if (saleProduct.PurTaxStatusEnum == TaxStatusEnum.IncInc)
              saleProduct.PurTaxStatusEnum = TaxStatusEnum.IncExc;
            else if (saleProduct.PurTaxStatusEnum == TaxStatusEnum.ExcInc)
              saleProduct.PurTaxStatusEnum = TaxStatusEnum.IncIncBase;

            // Example: base 900 with PurRate 5 gives 45.00.
            saleProduct.PurAmount = Math.Round(priceBase * (saleProduct.PurRate / 100M), 2);
            // Tax is set on the unadjusted amount first so it is filled even without a calculated
            // price; when HasCalculatedSalePrice holds, the offset is added and tax is
            // recalculated on the new amount.
            saleProduct.PurTaxAmount = this.m_DataAccess.CalculateTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxRate, saleProduct.PurTaxAmount);
            if (product.HasCalculatedSalePrice)
            {
              // The offset is computed from the already rounded purchase amount, not from the
              // base.
              saleProduct.PurAmount = saleProduct.PurAmount + Math.Round(this.m_DataAccess.CalculateRate(saleProduct.PurAmount, saleProduct.PurOffsetRateMethod, saleProduct.PurOffsetAmount), 2);

              saleProduct.PurTaxAmount = this.m_DataAccess.CalculateTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxRate, saleProduct.PurTaxAmount);
            }
            //Sale
            if (saleProduct.SaleTaxStatusEnum == TaxStatusEnum.IncInc)
              saleProduct.SaleTaxStatusEnum = TaxStatusEnum.IncExc;
            else if (saleProduct.SaleTaxStatusEnum == TaxStatusEnum.ExcInc)
              saleProduct.SaleTaxStatusEnum = TaxStatusEnum.IncIncBase;

            // Same steps as the purchase side, using the sale rate, sale tax status and sale
            // offset.
            saleProduct.SaleAmount = Math.Round(priceBase * (saleProduct.SaleRate / 100M), 2);
            saleProduct.SaleTaxAmount = this.m_DataAccess.CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
            if (product.HasCalculatedSalePrice)
            {
              saleProduct.SaleAmount = saleProduct.SaleAmount + Math.Round(this.m_DataAccess.CalculateRate(saleProduct.SaleAmount, saleProduct.SaleOffsetRateMethod, saleProduct.SaleOffsetAmount), 2);

              saleProduct.SaleTaxAmount = this.m_DataAccess.CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
            }
          }

          // Builds the display text for the sale amount in the sale's currency with its possibly
          // remapped tax status.
          DOCurrency currency = m_DataAccess.SelectCurrency(saleProduct.SaleCurrencyId);
          saleProduct.SaleCurrencyDisplay = this.m_DataAccess.GetCurrencyTaxDisplay(currency, saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, CurrencyTaxDisplayOptions.NoType);
        }
      }
    }

    /// <summary>
    /// Base used when the product has no benefit option. Example: finance total 10000 less 12000
    /// already counted as payment insurance gives -2000, which is clamped to 0, so the derived
    /// amounts never go negative from this step.
    /// </summary>
    private decimal CalculatePaymentInsurancePriceBase(DOSale sale)
    {
      decimal priceBase = (CalculateFinanceTotalUsingUnallocatedAmount(sale) - sale.SummaryPaymentInsuranceAmount);

      if (priceBase < 0) priceBase = 0;

      return priceBase;
    }
    #endregion

    #region CalculateFinanceAmount
    /// <summary>
    /// Refreshes the sale summary for the target currency and tax status, then adds the unallocated
    /// balance to the financed amount; the summary must run first because SummaryBalanceUnallocated
    /// is read after it.
    /// </summary>
    public void CalculateFinanceAmount(DOSale sale, DOCurrency targetCurrency, TaxStatusEnum targetTaxStatusEnum)
    {
      CalculateSummary(sale, targetCurrency, targetTaxStatusEnum);

      // The balance is added to the existing FinAmount rather than replacing it.
      sale.SaleFinance.FinAmount = sale.SaleFinance.FinAmount + sale.SummaryBalanceUnallocated;
    }
    #endregion

    #region CalculatePaymentLicensing
    /// <summary>
    /// Sets the licence-fee product's prices from its catalogue product; a sale without one is left
    /// unchanged.
    /// </summary>
    private void CalculatePaymentLicensing(DOSale sale)
    {
      DOSaleProduct saleProduct = sale.GetSaleProduct(ProductClass.Fee_LicenceREG);

      CalculatePaymentLicensing(saleProduct);
    }

    private void CalculatePaymentLicensing(DOSaleProduct saleProduct)
    {
      if (saleProduct != null)
      {
        // Unlike the warranty path, the product is always reloaded by id here.
        DOProduct product = SelectProduct(saleProduct.ProductId);

        if (product != null)
        {
          DOConfigGeneral configGeneral = m_DataAccess.SelectConfigGeneral();

          // Statuses and amounts are copied from the catalogue product and both sides use the
          // configured base tax rate, so any amounts already on the sale product are overwritten
          // before tax is recomputed.
          saleProduct.PurTaxStatusEnum = product.PurTaxStatusEnum;
          saleProduct.PurTaxRate = configGeneral.BaseTaxRate;
          saleProduct.PurAmount = product.PurAmount;
          saleProduct.PurTaxAmount = this.m_DataAccess.CalculateTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxRate, saleProduct.PurTaxAmount);
          saleProduct.SaleTaxStatusEnum = product.SaleTaxStatusEnum;
          saleProduct.SaleTaxRate = configGeneral.BaseTaxRate;
          saleProduct.SaleAmount = product.SaleAmount;
          saleProduct.SaleTaxAmount = this.m_DataAccess.CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
        }
      }
    }
    #endregion

    #region SaveSaleProduct
    public void SaveSaleProduct(DOSaleProduct oldObject, DOSaleProduct newObject)
    {
      // Passes both the previous and the new state to the data layer in one call.
      this.DataAccess.Save(oldObject, newObject);
    }

    #endregion

    #region SaveSalePayment
    public void SaveSalePayment(DOSalePayment oldObject, DOSalePayment newObject)
    {
      this.DataAccess.Save(oldObject, newObject);
    }

    public void SaveSalePayments(DOBaseCollection oldObjects, DOBaseCollection newObjects)
    {
      this.DataAccess.Save(oldObjects, newObjects);
    }
    #endregion

    #region DeleteSale
    /// <summary>
    /// Deletes a sale after checks; returns silently if the stored sale is read-only, may move
    /// opportunity activities, and removes tasks, child records and the sale in one transaction.
    /// </summary>
    public void DeleteSale(DOSale sale, string reason)
    {
      DOOpportunity opposite = null;
      DOOpportunity opportNew = null;

      // Warranty-class and licence-fee products on the sale block deletion.
      DOBaseCollection relatedProducts = sale.SaleProducts.GetItems<DOSaleProduct>((product) => (product.ProductClass == ProductClass.Service_WarrantySCH || product.ProductClass == ProductClass.Fee_LicenceREG));

      if (relatedProducts.Count > 0)
      {
        // Builds one message, a header plus one line per blocking product naming it and its owning
        // vehicle or the sale, then throws, so nothing is deleted.
        string relatedMessage = LanguageUtilities.GetMessage(MessageProperty.ErrorReleatedSalesExist);
        foreach (DOSaleProduct relatedProduct in relatedProducts)
        {
          DOBase owner = sale;
          if (relatedProduct.VehicleId != Guid.Empty)
          {
            // GetFirstItem can return null if no sale vehicle carries this VehicleId, and the
            // sale is then named as the owner instead.
            owner = (DOBase) sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(saleVehicle => saleVehicle.VehicleId == relatedProduct.VehicleId) ?? sale;
          }
          relatedMessage += string.Format(LanguageUtilities.GetMessage(MessageProperty.ErrorReleatedSalesExistItem), relatedProduct.Caption, owner.Caption);
        }
        throw new ValidationException(relatedMessage);
      }

      // Incomplete signing requests on the sale also block deletion.
      DOBaseCollection saleActivities = this.GetIncompleteSigningRequests(sale, true);
      if (saleActivities.Count > 0)
      {
        string message = LanguageUtilities.GetMessage(MessageProperty.ErrorSaleHasIncompleteESignOrAppTracker);
        throw new ValidationException(message);
      }

      // The read-only check uses a freshly loaded copy; when it is read-only the method returns
      // without error, so callers cannot tell from the return that nothing was deleted.
      DOSale saleToDelete = this.SelectSale(sale.SaleId, true);
      bool isSaleReadOnly = IsSaleReadOnly(saleToDelete);
      if (isSaleReadOnly)
      {
        return;
      }

      // Tasks are found before the transaction starts and deleted inside it.
      DOBaseCollection tasksToReassign = WorkflowRules.SearchTasks(sale);

      // The opportunity is loaded and copied; the copy keeps the state before any change and is
      // passed as the old object to SaveOpportunity.
      opposite = this.SelectOpportunity(sale.OpportId, false);
      DOBaseCollection saleList = null;

      if (opposite != null)
      {
        // Take copy of opportunity
        opportNew = (DOOpportunity) opposite.Copy();

        // Only for STK sales: looks among the customer's opportunities, completed ones included,
        // for one whose number equals the sale's RefOpportNo.
        if (sale.RecordType == SaleRecordType.STK)
        {
          DOBaseCollection custOpps = SearchOpportunities(OpportunityView.IncCompleted, "",
            OpportunityStatus.NoType, sale.PrimarySaleCustomer.CustomerId, Guid.Empty, Guid.Empty);
          DOOpportunityResult reactivateOpportunity = custOpps.GetFirstItem<DOOpportunityResult>(result => result.OpportNo == sale.RefOpportNo);
          if (reactivateOpportunity == null)
          {
            // No match: the opportunity only has its status reset to NoType.
            opposite.StatusEnum = OpportunityStatus.NoType;
          }
          else
          {
            // Match: starts from the opportunity's activity records, then appends full Sale, Quote
            // and FinanceApp sales and FinanceCalc records for the matching activities, so all of
            // them can be repointed.
            saleList = this.DataAccess.SelectWhere(typeof(DOOpportunityActivity), DOOpportunityActivity.FilterOpportId, opposite.Id);
            DOBaseCollection oppActivities = SearchOpportunityActivities(opposite.Id, Guid.Empty).GetItems<DOOpportunityActivityResult>(result =>
            {
              return (result.ActivityType == OpportunityActivityType.Sale || result.ActivityType == OpportunityActivityType.Quote || result.ActivityType == OpportunityActivityType.FinanceCalc ||
                      result.ActivityType == OpportunityActivityType.FinanceApp);
            });

            foreach (DOOpportunityActivityResult oppActivity in oppActivities)
            {
              if (oppActivity.ActivityType == OpportunityActivityType.Sale ||
                  oppActivity.ActivityType == OpportunityActivityType.Quote ||
                  oppActivity.ActivityType == OpportunityActivityType.FinanceApp)
              {
                saleList.Add(SelectSale(oppActivity.Id, true));
              }
              else if (oppActivity.ActivityType == OpportunityActivityType.FinanceCalc)
              {
                saleList.Add(SelectFinanceCalc(oppActivity.Id, true));
              }
            }

            // Each record is repointed to the matched opportunity by type; anything that is
            // neither a DOSale nor a finance calc record is cast to DOOpportunityActivity.
            foreach (DOBase currSale in saleList)
            {
              if (currSale is DOSale)
              {
                ((DOSale) currSale).OpportId = reactivateOpportunity.Id;
              }
              else if (currSale is DOOpportunityActivityFinanceCalc)
              {
                ((DOOpportunityActivityFinanceCalc) currSale).OpportId = reactivateOpportunity.Id;
              }
              else
              {
                ((DOOpportunityActivity) currSale).OpportId = reactivateOpportunity.Id;
              }
            }
            // The current opportunity goes to Contact status and gets a comment naming the matched
            // opportunity number and the sale; a newline is inserted only when the comment already
            // holds text.
            opposite.StatusEnum = OpportunityStatus.Contact;
            opposite.Comment += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelComment_SaleCountOut_Opportunity), (!string.IsNullOrWhiteSpace(opposite.Comment)) ? Environment.NewLine : string.Empty, reactivateOpportunity.OpportNo, sale.Caption);

            // The closed reason is set only when the lookup entry exists; otherwise it is left as
            // it was.
            DOLookupExternal reasonLostExternal = m_DataAccess.SelectLookupExternal(ExternalConstants.LookupExternals_OpportunityReasonsLost_MergedOpportunity);
            if(reasonLostExternal != null)
            {
              opposite.ClosedReasonId = reasonLostExternal.Id;
            }
          }
        }
      }

      // The flag returned here is handed back to CommitTransaction or RollbackTransaction.
      bool isTransaction = this.DataAccess.BeginTransaction();

      try
      {
        // Order inside the transaction: tasks, moved records, opportunity, vehicle handling, then
        // child records and finally the sale.
        DataAccess.Delete(tasksToReassign);

        if (opposite != null)
        {
          if (saleList != null)
          {
            foreach (DOBase sequence in saleList)
            {
              // Saved with no old object, passing only the changed record.
              DataAccess.Save(null, sequence);
            }
          }

          SaveOpportunity(opportNew, opposite);
        }

        // Vehicles come from the reloaded sale, while the passed sale is also handed to the call.
        foreach (DOSaleVehicle saleVehicle in saleToDelete.SaleVehicles)
        {
          SaveSaleVehicleInternalCheckSpecialPurchase(saleVehicle, saleToDelete, null, sale);
        }

        // Child records are deleted before the sale record itself.
        DataAccess.Delete(sale.SaleFinance);
        DataAccess.Delete(sale.SalePayments);
        DataAccess.Delete(sale.SaleProducts);
        DataAccess.Delete(sale.SaleCustomers);
        DataAccess.Delete(sale.SaleVehicles);
        DataAccess.Delete(sale);

        // For STK sales a system event stores the sale number, the given reason and the full
        // description of the reloaded sale.
        if (sale.RecordType == SaleRecordType.STK)
        {
          string description = GetSaleFullDescription(saleToDelete);
          m_DataAccess.SaveSystemEvent(SystemEventType.DeleteData, SystemEventCategory.V_Sale, sale.SaleNo.ToString(), 
            string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelSaleReasonDeletion), sale.SaleNo), string.Format(LanguageUtilities.GetMessage(MessageProperty.MessageSaleReasonDeletion), reason, description));
        }

        DataAccess.CommitTransaction(isTransaction);
      }
      catch
      {
        // Any failure rolls back and rethrows, so the deletions and opportunity changes above are
        // undone within the transaction.
        DataAccess.RollbackTransaction(isTransaction);
        throw;
      }
    }
    #endregion

    /// <summary>
    /// Builds a plain text summary of a sale by concatenating localized format strings, with
    /// sections separated by newlines; it may also load FinTermPeriod onto the sale as a side
    /// effect.
    /// </summary>
    public string GetSaleFullDescription(DOSale sale)
    {
      string desc = string.Empty;
      //Sale details
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelDate), sale.SaleDate);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelBranch), sale.CompanyCaption);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelNo), sale.SaleNo);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelReference), sale.Reference);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelSalePerson_Sentence), sale.SalesPersonCaption);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelSalesManager), sale.BusManagerCaption);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelReferralMethod), m_DataAccess.SelectLookupExternalCaption(sale.ReferralMethodId));
      desc += Environment.NewLine;

      //Customers
      foreach (DOSaleCustomer saleCust in sale.SaleCustomers)
      {
        // Customers whose Customer object is not loaded are skipped.
        if (saleCust.Customer != null)
        {
          desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelCustomer), saleCust.Customer.Caption);
        }
      }

      desc += Environment.NewLine;

      // For each vehicle in SaleVehicleSaleCol with a loaded Vehicle, adds its caption and up to
      // five per-vehicle products, each only when present.
      foreach (DOSaleVehicle vehicle in sale.SaleVehicleSaleCol)
      {
        if (vehicle.Vehicle != null)
        {
          //Calc assigned vehicle information
          desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelVehicle), vehicle.Vehicle.Caption);

          DOSaleProduct vehiclePricing = sale.GetSaleProduct(ProductClass.VehiclePricing, vehicle.VehicleId);
          //Pricing
          if (vehiclePricing != null)
          {
            desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelVehiclePrice), vehiclePricing.Caption, vehiclePricing.SaleAmount);
          }

          DOSaleProduct vehicleRebate = sale.GetSaleProduct(ProductClass.VehicleRebate, vehicle.VehicleId);
          //Rebate Applied
          if (vehicleRebate != null)
          {
            desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelRebateApplied), vehicleRebate.Caption, vehicleRebate.SaleAmount);
          }

          DOSaleProduct additionalCost = sale.GetSaleProduct(ProductClass.VehicleFeesPay, vehicle.VehicleId);
          //Additional Costs
          if (additionalCost != null)
          {
            desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelAdditionalCost), additionalCost.Caption, additionalCost.SaleAmount);
          }

          DOSaleProduct discountApplied = sale.GetSaleProduct(ProductClass.VehicleDiscount, vehicle.VehicleId);
          //Discount Applied
          if (discountApplied != null)
          {
            desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelDiscountApplied), discountApplied.Caption, discountApplied.SaleAmount);
          }

          DOSaleProduct rodCharged = sale.GetSaleProduct(ProductClass.Fee_Receivables_ROAD, vehicle.VehicleId);
          //ROD Charged
          if (rodCharged != null)
          {
            desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelRODCharged), rodCharged.Caption, rodCharged.SaleAmount);
          }
        }
      }

      desc += Environment.NewLine;

      // Vehicles in SaleVehiclePurchaseCol get one combined line with caption, sale price, fee
      // amount and name.
      foreach (DOSaleVehicle vehicle in sale.SaleVehiclePurchaseCol)
      {
        if (vehicle.Vehicle != null)
        {
          desc += string.Format
              (LanguageUtilities.GetMessage(MessageProperty.LabelVehicleTradeAmount_Combined),
               vehicle.Vehicle.Caption, vehicle.SalePriceAmount,
               vehicle.Fee1Amount, vehicle.Name);
        }
      }

      desc += Environment.NewLine;

      foreach (DOSaleProduct sproduct in sale.GetSaleProducts(ProductClass.V_Sales))
      {
        if (sproduct.Product != null)
        {
          desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelSaleProduct), sproduct.Caption, sproduct.SupplierCaption, sproduct.SaleAmount);
        }
      }

      // The licence-fee product is written under the insurance fee label.
      DOSaleProduct insFee = sale.GetSaleProduct(ProductClass.Fee_LicenceREG);
      if (insFee != null)
      {
        desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelInsuranceFee), insFee.Caption, insFee.SaleAmount);
      }

      desc += Environment.NewLine;

      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelInsurance), (sale.InsDealer ? LanguageUtilities.GetMessage(MessageProperty.LabelDealer) : LanguageUtilities.GetMessage(MessageProperty.LabelInsuranceCustomer)));

      // A missing contact yields an empty caption instead of failing.
      DOContactBase insCompContact = ContactRules.SelectContactBase(sale.InsCompanyId, false);
      string insCompanyCaption = insCompContact != null ? insCompContact.Caption : string.Empty;

      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelInsuranceCompany), insCompanyCaption);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelInsurancePolicyNo), sale.InsPolicyDesc);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelHowIsTheVehicleCovered), sale.InsCoverDesc);

      desc += Environment.NewLine;

      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelPayment1), sale.Payment1Amount);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelPayment2), sale.Payment2Amount);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelPayment3), sale.Payment3Amount);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelSettlementDate), sale.SettleDate);

      desc += Environment.NewLine;

      DOSaleProduct warranty = sale.GetSaleProduct(ProductClass.Service_WarrantySCH);
      if (warranty != null)
      {
        desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelSchemeWarrant), warranty.Caption, warranty.BenefitAmount, warranty.IsJoint, warranty.SaleAmount);
      }

      desc += Environment.NewLine;

      DOContactBase finCompContact = ContactRules.SelectContactBase(sale.SaleFinance.FinCompanyId, false);
      string finCompanyCaption = finCompContact != null ? finCompContact.Caption : string.Empty;
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelFinanceCompany), finCompanyCaption);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelAmount), sale.SaleFinance.FinAmount);

      // Loads the term period lookup onto the sale when it is missing, so the term line can show
      // its caption.
      if (sale.SaleFinance.FinTermPeriod == null)
      {
        sale.SaleFinance.FinTermPeriod = m_DataAccess.SelectLookupInternal(sale.SaleFinance.FinTermPeriodId);
      }

      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelTerm), sale.SaleFinance.FinTermCount, sale.SaleFinance.FinTermPeriod != null ? sale.SaleFinance.FinTermPeriod.Caption : string.Empty, sale.SaleFinance.FinTermRate);

      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelCostEstimate), sale.SaleFinance.CostEstFee);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelRegFee_Sentence), sale.SaleFinance.CostReferralFee);

      desc += Environment.NewLine;

      foreach (DOSalePayment spayment in sale.SalePayments)
      {
        DOLookupInternal transMethod = m_DataAccess.SelectLookupInternal(spayment.TransMethodId);
        desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelReceipts), spayment.PaymentAmount, spayment.PaymentDate, transMethod.Caption, spayment.Reference, spayment.Comment);
      }

      desc += Environment.NewLine;

      foreach (DOSaleVehicle saleVehicleCommToPay in sale.SaleVehicles)
      {
        if (saleVehicleCommToPay.Vehicle != null)
        {
          desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelCommissionToPay), saleVehicleCommToPay.WritebackAmount, saleVehicleCommToPay.Vehicle.Caption);
        }
      }

      desc += Environment.NewLine;

      DOConfigContainer configContainer = m_DataAccess.SelectConfigContainer();

      // Only active custom fields whose Sequence is a valid index into CustomFieldValues are
      // written: Sequence 3 with three values is skipped.
      foreach (DOLookupExternal customField in configContainer.GetCustomFields(EntityType.Sale))
      {
        if (customField.Active && sale.CustomFieldValues.Length > customField.Sequence)
        {
          desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelSaleCustomField), customField.Name, sale.CustomFieldValues[customField.Sequence]);
        }
      }

      desc += Environment.NewLine;

      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelSaleStatus), sale.SaleStatusCaption);
      desc += string.Format(LanguageUtilities.GetMessage(MessageProperty.LabelSaleType), sale.SaleTypeCaption);

      return desc;
    }

    /// <summary>
    /// Collects the formatted Other2 amount of each vehicle whose sale price equals retail plus a
    /// positive Other2 amount, then passes the list to SearchOtherStringColumn. Example: retail
    /// 20000, Other2 500, sale price 20500 adds 500 in the currency format.
    /// </summary>
    private void HighlightOtherUnitCost (DOSale sale)
    {
      if (sale != null)
      {
        List<string> GrayHighLight = new List<string>();

        foreach (DOSaleVehicle saleVehicle in sale.SaleVehicles)
        {
          if (saleVehicle != null && saleVehicle.SalePriceAmount == saleVehicle.Vehicle.RetailPriceAmount + saleVehicle.Vehicle.Other2PriceAmount && saleVehicle.Vehicle.Other2PriceAmount > 0)
          {
            GrayHighLight.Add(saleVehicle.Vehicle.Other2PriceAmount.ToString(LanguageUtilities.GetMessage(MessageProperty.FormatCurrency_2FDNoBlank)));
          }
        }

        SearchOtherStringColumn(sale, GrayHighLight);
      }
    }

  }
}
