/*
 * Builds, loads, saves, deletes and recalculates finance calculator records, and fills
 * opportunities from sales, activities and finance calcs. A calc starts either from a sale,
 * copying its vehicle price, product costs, trade-in and finance terms, or from a customer and
 * vehicle, with product costs taken from config defaults; the opportunity overload resolves those
 * two and then delegates. Both builders pass product amounts through CalculateCurrencyTax against
 * the config's base tax status and leave -1 in cost fields they do not fill. CalculateFinanceCalc
 * then reprices payment insurance and derives interest, admin fee and repayments from the filled
 * fields. Saving needs a customer id and may link a new calc to an opportunity inside one
 * transaction.
 */
using System;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using System.Linq;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRTrade : BRBase
    {
        /// <summary>
        /// Copies a sale into a new, unsaved finance calc. Product costs are looked up one product
        /// class at a time, and cash, trade-in and finance terms are read from the sale's payment
        /// slots and SaleFinance. The owner company, owner and start time come from the current
        /// session and data access, not from the sale.
        /// </summary>
        public DOOpportunityActivityFinanceCalc CreateFinanceCalcBySale(DOSale sale)
        {
            DOOpportunityActivityFinanceCalc financeCalc = new DOOpportunityActivityFinanceCalc();
            // Unlike the customer-and-vehicle builder, this path marks the new object clean and
            // takes no activity number from the counter.
            financeCalc.SetPersistenceStatusClean(true);
            financeCalc.SourceEntity = sale;

            financeCalc.CompanyId = this.CurrentUserSession.OwnerCompanyId;
            financeCalc.SalesPersonId = this.CurrentUserSession.OwnerId;
            financeCalc.StartDate = this.DataAccess.CurrentDateTime;

            // The config container supplies the base tax status that every product amount below is
            // converted against.
            DOConfigContainer sourceConfigContainer = this.NewTradeAccessor().SelectConfigContainer(true);

            // Each cost starts at -1. A later step overwrites it only when its source exists, so a
            // missing vehicle line or product leaves -1 in place.
            financeCalc.Vehicle1Amount = -1;
            financeCalc.Vehicle2Amount = -1;
            financeCalc.CostSecRegFee = -1;
            financeCalc.CostEstFee = -1;
            financeCalc.CostReferralFee = -1;
            financeCalc.VehicleInsCost = -1;
            financeCalc.BreakdownInsCost = -1;
            financeCalc.VehicleServicePlanCost = -1;
            financeCalc.EquityInsCost = -1;
            financeCalc.PaymentInsCost = -1;
            financeCalc.CostExtraAmount = -1;
            financeCalc.CostOther1Amount = -1;
            financeCalc.CostOther2Amount = -1;
            financeCalc.CostOther3Amount = -1;
            financeCalc.CostCleanVehicleFee = -1;

            // Without a primary customer, the App1 fields keep their defaults, and SaveFinanceCalc
            // will later reject the calc unless App2CustomerId is set.
            if (sale.PrimaryCustomer != null)
            {
                financeCalc.App1Customer = sale.PrimaryCustomer;
                financeCalc.App1CustomerId = sale.PrimaryCustomer.Id;
                financeCalc.App1Name = sale.PrimaryCustomer.Caption;                
            }

            if (sale.PrimarySaleVehicle != null)
            {
                // The price comes from the first sale-type line, the one that holds
                // PrimarySaleVehicle.
                DOSaleVehicle saleVehicle1 =
                    sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(
                        delegate(DOSaleVehicle il)
                            { return (il == sale.SaleVehicleSaleCol[0]); });

                financeCalc.Vehicle1 = saleVehicle1.Vehicle;
                financeCalc.Vehicle1Amount = saleVehicle1.SalePriceAmount;
            }

            // These two out targets are shared by every product block below, and each
            // CalculateCurrencyTax call overwrites them.
            decimal saleProductAmount = 0;
            decimal saleProductTaxAmount = 0;

            // A product counts as present only when it is non-null and has a non-empty Id;
            // otherwise VehicleInsCost stays -1 and VehicleInsId is left unset.
            DOSaleProduct saleProduct = sale.GetSaleProduct(ProductClass.VehicleInsurance);

            if (saleProduct != null && saleProduct.Id != Guid.Empty)
            {
                // Passes the product's own tax status, amount and tax together with the configured
                // base status, and takes the returned amount as the cost.
                this.NewTradeAccessor().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out saleProductAmount, out saleProductTaxAmount);

                financeCalc.VehicleInsCost = saleProductAmount;
                financeCalc.VehicleInsId = saleProduct.ProductId;
            }

            saleProduct = sale.GetSaleProduct(ProductClass.BreakdownInsurance);

            if (saleProduct != null && saleProduct.Id != Guid.Empty)
            {
                this.NewTradeAccessor().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out saleProductAmount, out saleProductTaxAmount);

                financeCalc.BreakdownInsCost = saleProductAmount;
                financeCalc.BreakdownInsId = saleProduct.ProductId;
            }

            saleProduct = sale.GetSaleProduct(ProductClass.VehicleServicePlan);

            if (saleProduct != null && saleProduct.Id != Guid.Empty)
            {
                this.NewTradeAccessor().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out saleProductAmount, out saleProductTaxAmount);

                financeCalc.VehicleServicePlanCost = saleProductAmount;
                financeCalc.VehicleServicePlanId = saleProduct.ProductId;
            }

            saleProduct = sale.GetSaleProduct(ProductClass.EquityInsurance);

            if (saleProduct != null && saleProduct.Id != Guid.Empty)
            {               
                this.NewTradeAccessor().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out saleProductAmount, out saleProductTaxAmount);

                financeCalc.EquityInsCost = saleProductAmount;
                financeCalc.EquityInsId = saleProduct.ProductId;
            }

            saleProduct = sale.GetSaleProduct(ProductClass.PaymentInsurance);

            if (saleProduct != null && saleProduct.Id != Guid.Empty)
            {
                // Runs before the tax step, so any change it makes to the sale's products is
                // already in place when saleProduct.SaleAmount is read below.
                this.CalculatePaymentInsurance(sale);
                
                this.NewTradeAccessor().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out saleProductAmount, out saleProductTaxAmount);
                financeCalc.PaymentInsCost = saleProductAmount;
                financeCalc.PaymentInsId = saleProduct.ProductId;
                // The int cast drops any fraction, so a benefit of 250.75 is stored as 250.
                financeCalc.PaymentInsBenefitAmount = (int)saleProduct.BenefitAmount;
                financeCalc.PaymentInsIsJoint = saleProduct.IsJoint;
            }

            // The clean-vehicle fee sets only a cost; no product id field is filled for it.
            saleProduct = sale.GetSaleProduct(ProductClass.CleanVehicleFee);

            if (saleProduct != null && saleProduct.Id != Guid.Empty)
            {
                this.NewTradeAccessor().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out saleProductAmount, out saleProductTaxAmount);

                financeCalc.CostCleanVehicleFee = saleProductAmount;
            }

            saleProduct = sale.GetSaleProduct(ProductClass.VehicleTyreStewardshipFee);

            if (saleProduct != null && saleProduct.Id != Guid.Empty)
            {
                this.NewTradeAccessor().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount,
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out saleProductAmount, out saleProductTaxAmount);

                financeCalc.VehicleTyreStewardshipFeeCost = saleProductAmount;
                financeCalc.VehicleTyreStewardshipFeeId = saleProduct.ProductId;
            }

            financeCalc.CostOther1Name = Resources.SaleFinanceOtherAllowOther1Label;
            financeCalc.CostOther2Name = Resources.SaleFinanceOtherAllowOther1Label;
            financeCalc.CostOther3Name = Resources.SaleFinanceOtherAllowOther1Label;
            
            // Payment slot 1 is taken as the cash payment for every record type.
            financeCalc.CashPaymentAmount = sale.Payment1Amount;
            // An invoice takes its trade-in amount from the purchased vehicle lines and its
            // encumbrance from payment slot 4. Orders and quotes take both from slots 3 and 4.
            if (sale.RecordType == SaleRecordType.Invoice)
            {
                // Sums the sale price of every purchased vehicle line. With trade-ins of 5000 and
                // 3000 this gives 8000, and with no lines it gives 0.
                financeCalc.TradeInAmount = sale.SaleVehiclePurchaseCol.Sum(o => ((DOSaleVehicle)o).SalePriceAmount);
                financeCalc.TradeInEncumbrance = sale.Payment4Amount;
            }
            else
            {
                financeCalc.TradeInAmount = sale.Payment3Amount;
                financeCalc.TradeInEncumbrance = sale.Payment4Amount;
            }

            // These fee and admin values overwrite the -1 defaults without a condition, so in this
            // path the three fees never stay -1.
            financeCalc.CostEstFee = sale.SaleFinance.CostEstFee;
            financeCalc.CostReferralFee = sale.SaleFinance.CostReferralFee;
            financeCalc.CostSecRegFee = sale.SaleFinance.CostSecRegFee;

            financeCalc.AdminFee = sale.SaleFinance.AdminFee;
            financeCalc.AdminFeePeriodId = sale.SaleFinance.AdminFeePeriodId;

            // General-class products are summed by their stored SaleAmount without the tax
            // conversion the other products go through. An empty collection gives 0, which
            // replaces the -1 default.
            DOBaseCollection saleProductExtraCol = sale.GetSaleProducts(ProductClass.General);
            financeCalc.CostExtraAmount = saleProductExtraCol.Sum(o => ((DOSaleProduct)o).SaleAmount);

            financeCalc.FinCompanyId = sale.SaleFinance.FinCompanyId;
            // The finance term period becomes InterestPeriodId, which CalculateFinanceCalc later
            // resolves through a lookup to a TimePeriod.
            financeCalc.InterestPeriodId = sale.SaleFinance.FinTermPeriodId;
            financeCalc.InterestCount = sale.SaleFinance.FinTermCount;
            financeCalc.InterestRate = sale.SaleFinance.FinTermRate;

            return financeCalc;
        }

        /// <summary>
        /// Builds an unsaved calc for a customer and vehicle, either of which may be null. Product
        /// costs come from the default product ids in the config container rather than from any
        /// sale.
        /// </summary>
        public DOOpportunityActivityFinanceCalc CreateFinanceCalc(DOContactBase customer1, DOVehicle vehicle1)
        {
            DOOpportunityActivityFinanceCalc financeCalc = new DOOpportunityActivityFinanceCalc();

            // The activity number comes from the trade accessor's counter when the object is
            // built, before any save.
            financeCalc.ActivityNo = this.NewTradeAccessor().GetCounterNextActivityNo();
            financeCalc.CompanyId = this.CurrentUserSession.OwnerCompanyId;
            financeCalc.SalesPersonId = this.CurrentUserSession.OwnerId;
            financeCalc.StartDate = this.DataAccess.CurrentDateTime;

            DOConfigContainer sourceConfigContainer = this.NewTradeAccessor().SelectConfigContainer(true);

            financeCalc.Vehicle1Amount = -1;
            financeCalc.Vehicle2Amount = -1;
            financeCalc.CostSecRegFee = -1;
            financeCalc.CostEstFee = -1;
            financeCalc.CostReferralFee = -1;
            financeCalc.VehicleInsCost = -1;
            financeCalc.BreakdownInsCost = -1;
            financeCalc.VehicleServicePlanCost = -1;
            financeCalc.EquityInsCost = -1;
            financeCalc.PaymentInsCost = -1;
            financeCalc.CostExtraAmount = -1;
            financeCalc.CostOther1Amount = -1;
            financeCalc.CostOther2Amount = -1;
            financeCalc.CostOther3Amount = -1;
            financeCalc.CostCleanVehicleFee = -1;
            // Unlike the sale-based builder, this path also starts the tyre stewardship fee cost
            // at -1.
            financeCalc.VehicleTyreStewardshipFeeCost = -1;

            if (customer1 != null)
            {
                financeCalc.App1Customer = customer1;
                financeCalc.App1CustomerId = customer1.Id;
                financeCalc.App1Name = customer1.Caption;
            }

            if (vehicle1 != null)
            {
                financeCalc.Vehicle1 = vehicle1;
                // The vehicle amount adds the second other price to retail, so 20000 plus 500
                // gives 20500.
                financeCalc.Vehicle1Amount = vehicle1.RetailPriceAmount + vehicle1.Other2PriceAmount;
            }

            decimal productAmount;
            decimal productTaxAmount;

            // SelectProduct is given the configured default id; when it yields null or an empty
            // Id, the cost keeps its -1 default.
            DOProduct product = SelectProduct(sourceConfigContainer.DefaultVehicleInsuranceId);

            if (product != null && product.Id != Guid.Empty)
            {                
                NewTradeAccessor().CalculateCurrencyTax(product.SaleTaxStatusEnum, product.SaleAmount, product.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out productAmount, out productTaxAmount);
                financeCalc.VehicleInsCost = productAmount;
                financeCalc.VehicleInsId = product.ProductId;
            }

            product = SelectProduct(sourceConfigContainer.DefaultBreakdownInsuranceId);

            if (product != null && product.Id != Guid.Empty)
            {
                NewTradeAccessor().CalculateCurrencyTax(product.SaleTaxStatusEnum, product.SaleAmount, product.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out productAmount, out productTaxAmount);
                financeCalc.BreakdownInsCost = productAmount;
                financeCalc.BreakdownInsId = product.ProductId;
            }

            product = SelectProduct(sourceConfigContainer.DefaultVehicleServicePlanId);

            if (product != null && product.Id != Guid.Empty)
            {
                NewTradeAccessor().CalculateCurrencyTax(product.SaleTaxStatusEnum, product.SaleAmount, product.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out productAmount, out productTaxAmount);
                financeCalc.VehicleServicePlanCost = productAmount;
                financeCalc.VehicleServicePlanId = product.ProductId;
            }

            product = SelectProduct(sourceConfigContainer.DefaultEquityInsuranceId);

            if (product != null && product.Id != Guid.Empty)
            {
                NewTradeAccessor().CalculateCurrencyTax(product.SaleTaxStatusEnum, product.SaleAmount, product.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out productAmount, out productTaxAmount);
                financeCalc.EquityInsCost = productAmount;
                financeCalc.EquityInsId = product.ProductId;
            }            

            product = SelectProduct(sourceConfigContainer.DefaultPaymentInsuranceId);

            if (product != null && product.Id != Guid.Empty)
            {
                // A scratch sale holding one sale product built from the default product is
                // created so CalculatePaymentInsurance, which works on a sale, can price it. The
                // sale lives only inside this block.
                DOSale sale = new DOSale();
                sale.SaleFinance = new DOSaleFinance();
                DOSaleProduct saleProduct = CreateSaleProduct(sale, product);
                sale.SaleProducts.Add(saleProduct);
                // The config's default benefit and joint flag are set on the sale product before
                // the calculation so the price reflects them.
                saleProduct.BenefitAmount = sourceConfigContainer.DefaultPaymentInsuranceBenefitValue;
                saleProduct.IsJoint = sourceConfigContainer.DefaultPaymentInsuranceIsJoint;
                this.CalculatePaymentInsurance(sale);

                // Reads the amounts from the recalculated sale product, not from the catalogue
                // product used by the other blocks.
                NewTradeAccessor().CalculateCurrencyTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxAmount,
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out productAmount, out productTaxAmount);
                
               financeCalc.PaymentInsCost = productAmount;
                financeCalc.PaymentInsId = product.ProductId;
                financeCalc.PaymentInsBenefitAmount = sourceConfigContainer.DefaultPaymentInsuranceBenefitValue;
                financeCalc.PaymentInsIsJoint = sourceConfigContainer.DefaultPaymentInsuranceIsJoint;
            }

            DOProduct tyreStewardshipFeeProduct = SelectProduct(sourceConfigContainer.DefaultTyreStewardshipFeeId);

            if (tyreStewardshipFeeProduct != null && tyreStewardshipFeeProduct.Id != Guid.Empty)
            {
                NewTradeAccessor().CalculateCurrencyTax(tyreStewardshipFeeProduct.SaleTaxStatusEnum, tyreStewardshipFeeProduct.SaleAmount, tyreStewardshipFeeProduct.SaleTaxAmount, 
                    sourceConfigContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum, out productAmount, out productTaxAmount);
                financeCalc.VehicleTyreStewardshipFeeCost = productAmount;
                financeCalc.VehicleTyreStewardshipFeeId = tyreStewardshipFeeProduct.ProductId;
            }

            financeCalc.CostOther1Name = Resources.SaleFinanceOtherAllowOther1Label;
            financeCalc.CostOther2Name = Resources.SaleFinanceOtherAllowOther1Label;
            financeCalc.CostOther3Name = Resources.SaleFinanceOtherAllowOther1Label;

            return financeCalc;
        }

        /// <summary>
        /// Resolves the customer and vehicle for an opportunity and delegates to the other
        /// overload. A null opportunity gives a calc built from config defaults only, with no
        /// OpportId or SourceEntity.
        /// </summary>
        public DOOpportunityActivityFinanceCalc CreateFinanceCalc(DOOpportunity opportunity)
        {
            if (opportunity == null)
            {
                return this.CreateFinanceCalc(null, null);
            }
            else
            {
                DOContactBase customer1 = opportunity.Customer;

                // A customer that is not loaded is fetched by id. An empty CustomerId leaves
                // customer1 null, and the calc then has no App1 customer.
                if (customer1 == null && opportunity.CustomerId != Guid.Empty)
                {
                    customer1 = this.ContactRules.SelectContactBase(opportunity.CustomerId, false);
                }

                // The vehicle is taken from the most relevant activity result; if there is none,
                // vehicle1 stays null and Vehicle1Amount keeps -1.
                DOOpportunityActivityResult activityResult = this.GetActivityResultMostRelevant(opportunity.OpportId);
                DOVehicle vehicle1 = null;

                if (activityResult != null)
                {
                    vehicle1 = activityResult.Vehicle;
                    if (vehicle1 == null && activityResult.VehicleId != Guid.Empty)
                    {
                        vehicle1 = this.VehicleRules().SelectVehicle(activityResult.VehicleId, false);
                    }
                }

                DOOpportunityActivityFinanceCalc financeCalc = this.CreateFinanceCalc(customer1, vehicle1);
                financeCalc.OpportId = opportunity.OpportId;
                financeCalc.SourceEntity = opportunity;
                return financeCalc;
            }
        }

        #region Select

        /// <summary>
        /// Loads a finance calc by id. When recursive is true, it also fills the referral method,
        /// both applicants and both vehicles, one extra select for each non-empty id.
        /// </summary>
        public DOOpportunityActivityFinanceCalc SelectFinanceCalc(Guid id, bool recursive)
        {
            DOOpportunityActivityFinanceCalc financeCalc =
                (DOOpportunityActivityFinanceCalc)this.DataAccess.SelectById(typeof (DOOpportunityActivityFinanceCalc),
                                                                                           id);
            if (recursive)
            {
                this.AddToRecursive(financeCalc);
            }

            return financeCalc;
        }

        /// <summary>
        /// Each related object is loaded only when its id is non-empty; a reference whose id is
        /// empty keeps whatever value it already had.
        /// </summary>
        private void AddToRecursive(DOOpportunityActivityFinanceCalc financeCalc)
        {
            if (financeCalc.ReferralMethodId != Guid.Empty)
            {
                financeCalc.ReferralMethod = this.NewTradeAccessor().SelectLookupExternal(financeCalc.ReferralMethodId);
            }

            if (financeCalc.App1CustomerId != Guid.Empty)
            {
                financeCalc.App1Customer = this.ContactRules.SelectContactBase(financeCalc.App1CustomerId, false);
            }

            if (financeCalc.App2CustomerId != Guid.Empty)
            {
                financeCalc.App2Customer = this.ContactRules.SelectContactBase(financeCalc.App2CustomerId, false);
            }

            if (financeCalc.Vehicle1Id != Guid.Empty)
            {
                financeCalc.Vehicle1 = this.VehicleRules().SelectVehicle(financeCalc.Vehicle1Id, false);
            }

            if (financeCalc.Vehicle2Id != Guid.Empty)
            {
                financeCalc.Vehicle2 = this.VehicleRules().SelectVehicle(financeCalc.Vehicle2Id, false);
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves a finance calc. At least one applicant id is needed: App1 is preferred, then App2,
        /// and if both are empty a ValidationException is thrown before any data access.
        /// </summary>
        public void SaveFinanceCalc(DOOpportunityActivityFinanceCalc oldObject, DOOpportunityActivityFinanceCalc newObject)
        {
            Guid customerId = newObject.App1CustomerId;
            if (customerId == Guid.Empty)
            {
                customerId = newObject.App2CustomerId;
            }
            if (customerId == Guid.Empty)
            {
                throw new ValidationException(Resources.ValidationOpportunitySaveFailedCustomer);
            }

            DOOpportunity newOpportunity = null;            
            // Only a new calc with no opportunity is linked. The opportunity is found or created
            // for the chosen customer, and its id is written to newObject before the save so the
            // row is stored with the link.
            if (newObject.PersistenceStatus == ObjectPersistenceStatus.New
                && newObject.OpportId == Guid.Empty)
            {
                newOpportunity = this.SelectLatestOpportunityInternal(customerId, newObject);
                newObject.OpportId = newOpportunity.OpportId;
            }

            // The flag from BeginTransaction is passed back unchanged to Commit or Rollback.
            bool tranaction = this.DataAccess.BeginTransaction();
            try
            {
                // The calc is saved before the opportunity; both are committed together, or both
                // are rolled back and the original exception is rethrown.
                this.DataAccess.Save(oldObject, newObject);

                if (newOpportunity != null)
                {
                    this.SaveOpportunity(null, newOpportunity);
                }

                this.DataAccess.CommitTransaction(tranaction);
            }
            catch
            {
                this.DataAccess.RollbackTransaction(tranaction);
                throw;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes the calc inside its own transaction, rolling back and rethrowing on any failure.
        /// </summary>
        public void DeleteFinanceCalc(DOOpportunityActivityFinanceCalc financeCalc)
        {
            bool transaction = this.DataAccess.BeginTransaction();
            try
            {
                this.DataAccess.Delete(financeCalc);
                this.DataAccess.CommitTransaction(transaction);
            }
            catch
            {
                this.DataAccess.RollbackTransaction(transaction);
                throw;
            }
        }

        #endregion

        #region Calculate

        /// <summary>
        /// Recomputes derived amounts in place. It reprices payment insurance from its product when
        /// one is set, then works out the per-period repayment from the interest rate, term and
        /// SummaryPurchaseAmount. It adds the admin fee spread over the term and finally expresses
        /// the repayment per week, per 48-week year, per fortnight and per month.
        /// </summary>
        public void CalculateFinanceCalc(DOOpportunityActivityFinanceCalc financeCalc)
        {
            if (financeCalc.PaymentInsId != Guid.Empty)
            {
                DOProduct product = this.SelectProduct(financeCalc.PaymentInsId);
                // For the repayment sub-class, the product's SaleAmount is used as a percentage of
                // the purchase amount.
                if (product.ProductSubClass == ProductSubClass.PaymentRepayment)
                {
                    decimal purchaseAmount = financeCalc.SummaryPurchaseAmount;

                    // A positive current PaymentInsCost is taken off first, and the -1 default
                    // fails the test. For example, 20500 less 500 at a SaleAmount of 3 gives 20000
                    // × 0.03 = 600.00.
                    if (financeCalc.PaymentInsCost > 0)
                    {
                        purchaseAmount -= financeCalc.PaymentInsCost;
                    }

                    financeCalc.PaymentInsCost = Math.Round(purchaseAmount * (product.SaleAmount / 100), 2);
                }
                else
                {
                    // The benefit starts as the per-period benefit times the product's period
                    // count, so 300 × 12 gives 3600.
                    decimal benefit = Convert.ToDecimal(financeCalc.PaymentInsBenefitAmount * product.PeriodCount);
                    if (!product.HasBenefitOption)
                    {
                        //Fixed                    
                        benefit = financeCalc.SummaryPurchaseAmount;

                        if (financeCalc.PaymentInsCost > 0)
                        {
                            benefit -= financeCalc.PaymentInsCost;
                        }
                    }
                    // The joint option raises the benefit by JointFactor percent. With a factor of
                    // 50, 3600 becomes 5400, and at a SaleAmount of 4 the cost is 216.00.
                    if (product.HasJointOption && financeCalc.PaymentInsIsJoint)
                    {
                        benefit = benefit * (1 + (product.JointFactor / 100));
                    }

                    // Math.Round on a decimal with two places uses banker's rounding, so midpoint
                    // values go to the even cent.
                    financeCalc.PaymentInsCost = Math.Round(Convert.ToDecimal(benefit * (product.SaleAmount / 100)), 2);
                }
            }

            // The interest period id is resolved through a lookup to its Member value, which is
            // cast to TimePeriod and used for all the period conversions below.
            int intPeriodId = this.NewTradeAccessor().SelectLookupInternal(financeCalc.InterestPeriodId).Member;
            TimePeriod intPeriod = (TimePeriod)intPeriodId;

            // Counts how many interest periods fit in one year; the yearly rate divided by that
            // count is the rate per period. If the count is zero or less, the rate becomes 0
            // instead of dividing by zero.
            decimal intToWeek = this.NewTradeAccessor().ConvertTimePeriod(1, TimePeriod.Year, intPeriod);

            decimal rateMonth = intToWeek > 0 ? financeCalc.InterestRate / intToWeek : 0;

            decimal repaymentAmount = decimal.Zero;
            if (financeCalc.InterestCount > 0)
            {
                // Pmt returns a negative payment for a positive present value, so it is negated.
                // With a rate of 0, 12000 over 12 periods gives 1000, and InterestAmount is 12 ×
                // 1000 − 12000 = 0. With a count of 0, repayment stays 0 and InterestAmount is
                // left as it was.
                repaymentAmount = Convert.ToDecimal(-Microsoft.VisualBasic.Financial.Pmt(Convert.ToDouble(rateMonth / 100), financeCalc.InterestCount, Convert.ToDouble(financeCalc.SummaryPurchaseAmount)));
                financeCalc.InterestAmount = (financeCalc.InterestCount * repaymentAmount) - financeCalc.SummaryPurchaseAmount;
            }

            int adminPeriodId = this.NewTradeAccessor().SelectLookupInternal(financeCalc.AdminFeePeriodId).Member;
            TimePeriod adminPeriod = (TimePeriod)adminPeriodId;

            // Converts the term length from interest periods into admin periods and multiplies by
            // the fee. For example, 24 monthly periods with a monthly fee of 5 give 120.
            decimal adminToWeek = this.NewTradeAccessor().ConvertTimePeriod(financeCalc.InterestCount, intPeriod, adminPeriod);
            financeCalc.AdminFeeAmount = adminToWeek * financeCalc.AdminFee;

            // The total admin fee is spread evenly over the repayments; the 120 above adds 5 to
            // each of 24 repayments.
            if (financeCalc.InterestCount > 0)
            {
                decimal adminAmount = financeCalc.AdminFeeAmount / financeCalc.InterestCount;
                repaymentAmount = repaymentAmount + adminAmount;
            }

            decimal yearToWeek = this.NewTradeAccessor().ConvertTimePeriod(1, TimePeriod.Year, TimePeriod.Week);
            decimal yearToMonth = this.NewTradeAccessor().ConvertTimePeriod(1, TimePeriod.Year, TimePeriod.Month);
            
            // The repayment is normalised to a weekly figure first. Week and fortnight use fixed
            // factors, month scales by the year's month-to-week ratio, and any other period gives
            // 0.
            if (intPeriod == TimePeriod.Week)
            {
                financeCalc.RepaymentWeek = repaymentAmount;
            }
            else if (intPeriod == TimePeriod.Fortnight)
            {
                financeCalc.RepaymentWeek = repaymentAmount / 2;
            }
            else if (intPeriod == TimePeriod.Month)
            {
                financeCalc.RepaymentWeek = repaymentAmount * yearToMonth / yearToWeek;
            }            
            else
            {
                financeCalc.RepaymentWeek = 0;
            }
            // Every other frequency is derived from the weekly figure, so a monthly repayment
            // converts to weekly and back to the same monthly amount. None of these values is
            // rounded.
            financeCalc.RepaymentWeek48 = financeCalc.RepaymentWeek * yearToWeek / 48;
            financeCalc.RepaymentFortnight = financeCalc.RepaymentWeek * 2;
            financeCalc.RepaymentMonth = financeCalc.RepaymentWeek * yearToWeek / yearToMonth;            
        }

        #endregion

        #region Opportunity

        /// <summary>
        /// Fills an opportunity found or created for the customer from a sale. EstValue uses the
        /// sale subtotal and falls back to a positive finance amount only when the subtotal is 0.
        /// </summary>
        private DOOpportunity SetOpportunityFromFinancialCalculatorBySale(Guid customerId, DOSale sale)
        {
            DOOpportunity opportunity = this.SelectOrCreateOpportunity(customerId);

            opportunity.EstValue = sale.SummarySaleSubTotalAmount;
            if (opportunity.EstValue == 0 && sale.SaleFinance != null && sale.SaleFinance.FinAmount > 0)
            {
                opportunity.EstValue = sale.SaleFinance.FinAmount;
            }
            opportunity.CompanyId = sale.CompanyId;
            opportunity.SalesPersonId = sale.SalesPersonId;
            opportunity.OrigSalesPersonId = opportunity.SalesPersonId;            
            opportunity.ReferralMethodId = sale.ReferralMethodId;
            this.SetOpportunityFromSaleFinance(sale, opportunity);

            // OpportunityOrigin.None on the sale leaves the opportunity's existing origin
            // unchanged.
            if (sale.OriginEnum != OpportunityOrigin.None)
            {
                opportunity.OriginEnum = sale.OriginEnum;
            }

            // An invoice closes the opportunity as invoiced on today's date with the time
            // stripped. Orders and quotes leave the status alone, and any other record type throws
            // after the fields above have already been set on the opportunity.
            if (sale.RecordType == SaleRecordType.Invoice)
            {
                opportunity.StatusEnum = OpportunityStatus.SaleInvoiced;
                opportunity.ClosedDate = this.DataAccess.CurrentDateTime.Date;
            }
            else if (sale.RecordType == SaleRecordType.Order
                || sale.RecordType == SaleRecordType.Quote)
            {
            }
            else
            {
                throw new ValidationException(Resources.ValidationOpportunitySaveFailedType);
            }

            return opportunity;
        }

        /// <summary>
        /// Fills an opportunity for the customer from a plain activity, reloading the vehicle and
        /// customer whenever the held object is missing or its Id no longer matches the stored id.
        /// </summary>
        private DOOpportunity SetOpportunityFromFinancialCalculator(Guid customerId, DOOpportunityActivity activity)
        {
            DOOpportunity opportunity = this.SelectOrCreateOpportunity(customerId);

            //if the vehicle was deleted
            if (activity.Vehicle == null || activity.Vehicle.Id != activity.VehicleId)
            {
                activity.Vehicle = this.VehicleRules().SelectVehicle(activity.VehicleId, false);
            }
            //if the customer was deleted
            if (activity.Customer == null || activity.Customer.Id != activity.CustomerId)
            {
                activity.Customer = this.ContactRules.SelectContactBase(activity.CustomerId, false);
            }

            // EstValue is the vehicle's retail price, or 0 when no vehicle could be loaded.
            opportunity.EstValue = activity.Vehicle != null ? activity.Vehicle.RetailPriceAmount : 0;
            opportunity.CompanyId = activity.CompanyId;
            opportunity.SalesPersonId = activity.SalesPersonId;
            opportunity.OrigSalesPersonId = opportunity.SalesPersonId;
            opportunity.ReferralMethodId = activity.ReferralMethodId;

            // Only the listed activity types are accepted; any other type throws a
            // ValidationException before SetOpportunityFromActivity runs.
            switch (activity.ActivityType)
            {
                case OpportunityActivityType.Approach:
                case OpportunityActivityType.IncomingCall:
                case OpportunityActivityType.Appointment:
                case OpportunityActivityType.FinanceApproval:
                case OpportunityActivityType.Refinance:
                case OpportunityActivityType.TradePreApproval:
                case OpportunityActivityType.TradeAppraisal:
                case OpportunityActivityType.Conquest:
                case OpportunityActivityType.WalkIn:
                case OpportunityActivityType.TestDrive:
                case OpportunityActivityType.Enquiry:
                    // do nothing
                    break;
                default:
                    throw new ValidationException(Resources.ValidationOpportunitySaveFailedType);
            }

            this.SetOpportunityFromActivity(activity, opportunity);

            return opportunity;
        }

        /// <summary>
        /// Fills an opportunity for the customer from a finance calc. Both vehicles and both
        /// applicants are refreshed when they are missing or out of step with their ids, and no
        /// activity-type check is made.
        /// </summary>
        private DOOpportunity SetOpportunityFromFinancialCalculator(Guid customerId, DOOpportunityActivityFinanceCalc financeCalc)
        {
            DOOpportunity opportunity = this.SelectOrCreateOpportunity(customerId);

            //if the vehicle was deleted
            if (financeCalc.Vehicle1 == null || financeCalc.Vehicle1.Id != financeCalc.Vehicle1Id)
            {
                financeCalc.Vehicle1 = this.VehicleRules().SelectVehicle(financeCalc.Vehicle1Id, false);
            }
            //if the vehicle was deleted
            if (financeCalc.Vehicle2 == null || financeCalc.Vehicle2.Id != financeCalc.Vehicle2Id)
            {
                financeCalc.Vehicle2 = this.VehicleRules().SelectVehicle(financeCalc.Vehicle2Id, false);
            }
            //if the customer was deleted
            if (financeCalc.App1Customer == null || financeCalc.App1Customer.Id != financeCalc.App1CustomerId)
            {
                financeCalc.App1Customer = this.ContactRules.SelectContactBase(financeCalc.App1CustomerId, false);
            }
            //if the customer was deleted
            if (financeCalc.App2Customer == null || financeCalc.App2Customer.Id != financeCalc.App2CustomerId)
            {
                financeCalc.App2Customer = this.ContactRules.SelectContactBase(financeCalc.App2CustomerId, false);
            }

            // The estimate adds the retail prices of both vehicles, treating a missing vehicle as
            // 0, so 20000 and 8000 give 28000.
            opportunity.EstValue = (financeCalc.Vehicle1 != null ? financeCalc.Vehicle1.RetailPriceAmount : 0) +
                                   (financeCalc.Vehicle2 != null ? financeCalc.Vehicle2.RetailPriceAmount : 0);
            opportunity.CompanyId = financeCalc.CompanyId;
            opportunity.SalesPersonId = financeCalc.SalesPersonId;
            opportunity.OrigSalesPersonId = opportunity.SalesPersonId;
            opportunity.ReferralMethodId = financeCalc.ReferralMethodId;

            this.SetOpportunityFromActivity(financeCalc, opportunity);

            return opportunity;
        }

        #endregion        
    }
}
