/*
 * Builds a new opportunity entity of a requested type from an existing activity, turning sales,
 * finance calcs and plain activities into one another. A first pass on the source type loads the
 * source's full sale or finance calc by the activity id, or else fills the activity in place. A
 * second pass on the target type then builds a new sale, a new finance calc or a new plain
 * activity from whichever source object was loaded. Costs, products and payments are mapped field
 * by field, and amounts that cannot be placed are added as text to the sale's Prompt. The built
 * object is handed back as SourceEntity on a DOOpportunityActivityResult.
 */
using System;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using System.ComponentModel;

namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BRTrade : BRBase
	{
        /// <summary>
        /// Returns a result whose SourceEntity is a new sale, finance calc or opportunity activity,
        /// depending on opportActivityType. The source activity is only read and filled, and the
        /// new entity is built and returned but not saved here. A null sourceActivity gives an
        /// empty activity of the target type.
        /// </summary>
        public DOOpportunityActivityResult CreateOpportunityActivityResult(OpportunityActivityType opportActivityType, DOOpportunityActivity sourceActivity)
        {
            // The wrapper is created first, so every path returns an object even when no branch
            // assigns SourceEntity.
            var opportActivityResult = new DOOpportunityActivityResult();
            // The config container is loaded on every call, but only the clean vehicle fee step in
            // the finance-calc-to-sale path reads it.
            var configContainer = ConfigRules().SelectConfigContainer();

            // No source activity, possibly command button was used.
            if (sourceActivity == null)
            {
                // With no source activity, an empty activity of the requested type is created with
                // no customer or vehicle.
                opportActivityResult.SourceEntity = CreateOpportunityActivity(opportActivityType, null, null);
            }
            else
            {
                // Opportunity Activity retrieved from activity, or created if not found.

                // Collect objects for every opportunity type.
                DOSale rawSale = null;
                // At most one of rawSale and financeCalc is loaded, chosen by the source type.
                // Which one is non-null later decides how each target is built, in the order sale,
                // then finance calc, then the activity's own customer and vehicle.
                DOOpportunityActivityFinanceCalc financeCalc = null;
                // All three sale-backed activity types store their data as a sale, so they share
                // one load.
                if ((sourceActivity.ActivityType == OpportunityActivityType.AgreementProspect) ||
                    (sourceActivity.ActivityType == OpportunityActivityType.AgreementCurrent) ||
                    (sourceActivity.ActivityType == OpportunityActivityType.ReservationOffer))
                {
                    // The activity's Id is passed as the sale key, so the sale and its activity
                    // share an id. If nothing is found, rawSale stays null and later branches fall
                    // back to the activity's customer and vehicle.
                    rawSale = SelectSale(sourceActivity.Id, true);
                }
                else if (sourceActivity.ActivityType == OpportunityActivityType.FinanceCalc)
                {
                    // A finance calc is also looked up by the activity's own Id. Its customers,
                    // vehicles and cost fields are read later.
                    financeCalc = SelectFinanceCalc(sourceActivity.Id, true);
                }
                else
                {
                    // For any other source type the activity is filled in place, and later
                    // branches read its Customer and Vehicle properties.
                    PopulateOpportunityActivity(sourceActivity);
                }

                // Deal transformation switch.
                if ((opportActivityType == OpportunityActivityType.AgreementProspect) ||
                    (opportActivityType == OpportunityActivityType.AgreementCurrent) ||
                    (opportActivityType == OpportunityActivityType.ReservationOffer))
                {
                    // AgreementProspect keeps SaleRecordType.Unknown. This value later decides
                    // whether refs are kept and whether the workflow is calculated at the end.
                    var saleRecordType = SaleRecordType.Unknown;
                    // Target to record type: AgreementCurrent gives Agreement, ReservationOffer
                    // gives Reservation, and AgreementProspect falls through with Unknown.
                    if (opportActivityType == OpportunityActivityType.AgreementCurrent)
                    {
                        saleRecordType = SaleRecordType.Agreement;
                    }
                    else if (opportActivityType == OpportunityActivityType.ReservationOffer)
                    {
                        saleRecordType = SaleRecordType.Reservation;
                    }
                    // The new sale is built empty with the chosen record type, and the steps below
                    // fill in customers, vehicles, products, finance and payments.
                    var sale = CreateSale(saleRecordType);
                    // Sources are tried in order: a loaded sale, then a loaded finance calc, then
                    // the activity's own customer and vehicle.
                    if (rawSale != null)
                    {
                        // Create new customers list.
                        foreach (DOSaleCustomer rawSaleCustomer in rawSale.SaleCustomers)
                        {
                            // Rows whose Customer is null are skipped, so the new sale can have
                            // fewer customers than the source.
                            if (rawSaleCustomer.Customer != null)
                            {
                                // CreateSaleCustomer builds a new link to the same customer
                                // object, and the source sale's link rows are not reused.
                                var saleCustomer = CreateSaleCustomer(sale, rawSaleCustomer.Customer);
                                sale.SaleCustomers.Add(saleCustomer);
                            }
                        }
                        // Create new vehicles list.
                        foreach (DOSaleVehicle rawSaleVehicle in rawSale.SaleVehicles)
                        {
                            // Vehicle rows with no resolved Vehicle are skipped, the same way as
                            // customers.
                            if (rawSaleVehicle.Vehicle != null)
                            {
                                // Each copied vehicle is created with SaleVehicleType.Sale,
                                // whatever the type of the source row.
                                var saleVehicle = CreateSaleVehicle(sale, rawSaleVehicle.Vehicle, SaleVehicleType.Sale);
                                // The price and tax figures are copied as they stand, with no tax
                                // recalculation, unlike the finance calc path below, which works
                                // the tax out again.
                                saleVehicle.SalePriceTaxStatusEnum = rawSaleVehicle.SalePriceTaxStatusEnum;
                                saleVehicle.SalePriceTaxRate = rawSaleVehicle.SalePriceTaxRate;
                                saleVehicle.SalePriceAmount = rawSaleVehicle.SalePriceAmount;
                                saleVehicle.SalePriceTaxAmount = rawSaleVehicle.SalePriceTaxAmount;
                                saleVehicle.AltModel = rawSaleVehicle.AltModel;
                                saleVehicle.AltVariant = rawSaleVehicle.AltVariant;
                                sale.SaleVehicles.Add(saleVehicle);
                            }
                        }
                        // Create products.
                        foreach (DOSaleProduct rawSaleProduct in rawSale.SaleProducts)
                        {
                            // Products and finance are deep-copied and then re-pointed at the new
                            // sale and its id, so the copies do not keep their link to the source
                            // sale.
                            var saleProduct = (DOSaleProduct)rawSaleProduct.Copy(true);
                            // The copy is pointed at the new sale object and its id together, so
                            // the object reference and the key agree.
                            saleProduct.Sale = sale;
                            saleProduct.SaleId = sale.SaleId;
                            sale.SaleProducts.Add(saleProduct);
                        }
                        // Create finance.
                        if (rawSale.SaleFinance != null)
                        {
                            // The finance record is deep-copied as a whole, so terms, fees and
                            // finance company come across unchanged before being re-linked to the
                            // new sale.
                            sale.SaleFinance = (DOSaleFinance)rawSale.SaleFinance.Copy(true);
                            sale.SaleFinance.Sale = sale;
                            sale.SaleFinance.SaleId = sale.SaleId;
                        }
                        // Pass on or warn about payment amounts.
                        if ((rawSale.RecordType == SaleRecordType.Agreement) || (rawSale.RecordType == SaleRecordType.Reservation))
                        {
                            // Payments are copied only when the target is a prospective agreement.
                            // Trade-in and encumbrance amounts go to the Temp fields instead of
                            // Payment3/Payment4, and each one adds a warning to Prompt, so the
                            // user sees amounts that were not applied as payments.
                            if (opportActivityType == OpportunityActivityType.AgreementProspect)
                            {
                                sale.Payment1Amount = rawSale.Payment1Amount;
                                sale.Payment2Amount = rawSale.Payment2Amount;
                                // Only positive trade-in amounts are moved to TradeInAmountTemp. A
                                // zero or negative Payment3Amount leaves the field unset and adds
                                // no warning. Payment4Amount follows the same rule.
                                if (rawSale.Payment3Amount > 0)
                                {
                                    sale.TradeInAmountTemp = rawSale.Payment3Amount;
                                    sale.Prompt += string.Format(BRSales_Strings.SaleTradeInAmountWarning, rawSale.Payment3Amount);
                                }
                                if (rawSale.Payment4Amount > 0)
                                {
                                    sale.EncumbranceAmountTemp = rawSale.Payment4Amount;
                                    sale.Prompt += string.Format(BRSales_Strings.SaleTradeInEncumbranceWarning, rawSale.Payment4Amount);
                                }
                            }
                        }
                        //Pass on when an agreement is converted to a reservation
                        if ((rawSale.RecordType == SaleRecordType.Agreement) && (opportActivityType == OpportunityActivityType.ReservationOffer))
                        {
                            // Here all four payments move one to one. For example, an agreement
                            // with payments 500, 1000, 3000 and 800 becomes a reservation with the
                            // same four amounts. Other pairings, such as reservation to agreement
                            // or agreement to agreement, copy no payment amounts.
                            sale.Payment1Amount = rawSale.Payment1Amount;
                            sale.Payment2Amount = rawSale.Payment2Amount;
                            sale.Payment3Amount = rawSale.Payment3Amount;
                            sale.Payment4Amount = rawSale.Payment4Amount;
                        }

                        // Pass on refs.
                        sale.ExternalSystemId = rawSale.ExternalSystemId;
                        sale.ExternalSystemStatusId = rawSale.ExternalSystemStatusId;
                        sale.FriendlyExternalSystemId = rawSale.FriendlyExternalSystemId;
                        sale.ExternalSystemProviderType = rawSale.ExternalSystemProviderType;
                        // The two workflow status values are not touched by the clearing step, so
                        // they always carry over from the source sale.
                        sale.WorkflowStatusEnum = rawSale.WorkflowStatusEnum;
                        sale.FinanceWorkflowStatusEnum = rawSale.FinanceWorkflowStatusEnum;

                        // Only keep refs for a reservation turned into a prospective agreement, but keep the workflow.
                        if ((sourceActivity.ActivityType != OpportunityActivityType.ReservationOffer) || (sale.RecordType != SaleRecordType.Unknown))
                        {
                            // Guid.Empty, ExtenSpecKey.Unknown and an empty string are the cleared
                            // values for the external id, provider, status and friendly id.
                            sale.ExternalSystemId = Guid.Empty;
                            sale.ExternalSystemProviderType = ExtenSpecKey.Unknown;
                            sale.ExternalSystemStatusId = Guid.Empty;
                            sale.FriendlyExternalSystemId = string.Empty;
                        }

                        // Update calculated count, sale.
                        CalculateWorkflowStatus(sale, sale);
                    }
                    else if (financeCalc != null)
                    {
                        // The general config is read once here, because both vehicle slots take
                        // their base tax status and rate from it.
                        var configGeneral = ConfigRules().SelectConfigGeneral();

                        // Create customers.
                        if (financeCalc.App1Customer != null)
                        {
                            var saleCustomer = CreateSaleCustomer(sale, financeCalc.App1Customer);
                            sale.SaleCustomers.Add(saleCustomer);
                        }
                        if (financeCalc.App2Customer != null)
                        {
                            var saleCustomer = CreateSaleCustomer(sale, financeCalc.App2Customer);
                            sale.SaleCustomers.Add(saleCustomer);
                        }
                        // Create vehicles.
                        if (financeCalc.Vehicle1Amount >= 0)
                        {
                            // Without a resolved vehicle the price cannot be attached to anything,
                            // so it is reported in Prompt instead.
                            if (financeCalc.Vehicle1 != null)
                            {
                                var saleVehicle = CreateSaleVehicle(sale, financeCalc.Vehicle1, SaleVehicleType.Sale);
                                // A finance calc holds no tax data, so the base tax status and
                                // rate from the general config are used. The tax is then worked
                                // out from the price.
                                saleVehicle.SalePriceTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
                                saleVehicle.SalePriceTaxRate = configGeneral.BaseTaxRate;
                                saleVehicle.SalePriceAmount = financeCalc.Vehicle1Amount;
                                // The tax is worked out from the price just set, using the status
                                // and rate from the general config, so these three assignments
                                // must come before this call.
                                saleVehicle.SalePriceTaxAmount = ConfigRules().CalculateTax(saleVehicle.SalePriceTaxStatusEnum, saleVehicle.SalePriceAmount, saleVehicle.SalePriceTaxRate, saleVehicle.SalePriceTaxAmount);
                                sale.SaleVehicles.Add(saleVehicle);
                            }
                            else
                            {
                                sale.Prompt += string.Format(BRSales_Strings.SaleVehiclePricePrompt, financeCalc.Vehicle1Amount);
                            }
                        }
                        // Vehicle 2 follows the same rules as vehicle 1. A second vehicle is added
                        // after the first, so PrimarySaleVehicle, used by the product steps below,
                        // depends on this order.
                        if (financeCalc.Vehicle2Amount >= 0)
                        {
                            if (financeCalc.Vehicle2 != null)
                            {
                                var saleVehicle = CreateSaleVehicle(sale, financeCalc.Vehicle2, SaleVehicleType.Sale);
                                saleVehicle.SalePriceTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
                                saleVehicle.SalePriceTaxRate = configGeneral.BaseTaxRate;
                                saleVehicle.SalePriceAmount = financeCalc.Vehicle2Amount;
                                saleVehicle.SalePriceTaxAmount = ConfigRules().CalculateTax(saleVehicle.SalePriceTaxStatusEnum, saleVehicle.SalePriceAmount, saleVehicle.SalePriceTaxRate, saleVehicle.SalePriceTaxAmount);
                                sale.SaleVehicles.Add(saleVehicle);
                            }
                            else
                            {
                                sale.Prompt += string.Format(BRSales_Strings.SaleVehiclePricePrompt, financeCalc.Vehicle2Amount);
                            }
                        }
                        // Set finance company and load info.
                        if (financeCalc.FinCompanyId != Guid.Empty)
                        {
                            // This assigns through sale.SaleFinance, so it relies on CreateSale
                            // having already created the finance object.
                            sale.SaleFinance.FinCompanyId = financeCalc.FinCompanyId;
                            // The company is read back from the id just stored on the sale's
                            // finance object, and its ContactExtFin is passed to the product
                            // lookup.
                            var finCompany = ContactRules.SelectContactBase(sale.SaleFinance.FinCompanyId, true);

                            // This loads the finance company's externalized products for the sale.
                            // It must run after FinCompanyId is set, because the company is read
                            // back through it.
                            SelectExternalizedProductsResultList(sale, finCompany.ContactExtFin, false, false, false, false, false);
                        }

                        // Copy finance calc fields.
                        if (financeCalc.InterestCount >= 0)
                            sale.SaleFinance.FinTermCount = financeCalc.InterestCount;
                        if (financeCalc.InterestPeriodId != Guid.Empty)
                            sale.SaleFinance.FinTermPeriodId = financeCalc.InterestPeriodId;
                        if (financeCalc.InterestRate >= 0)
                            sale.SaleFinance.FinTermRate = financeCalc.InterestRate;

                        // For each fee, a negative value leaves the sale's fee and its tax
                        // untouched. A value of zero or more replaces the fee and recalculates its
                        // tax.
                        if (financeCalc.AdminFee >= 0)
                        {
                            sale.SaleFinance.AdminFee = financeCalc.AdminFee;
                            // The tax is recalculated from the fee using the tax status and rate
                            // already on the finance object. Only the amount comes from the calc.
                            sale.SaleFinance.AdminTaxAmount = ConfigRules().CalculateTax(sale.SaleFinance.AdminTaxStatusEnum, sale.SaleFinance.AdminFee, sale.SaleFinance.AdminTaxRate, sale.SaleFinance.AdminTaxAmount);
                        }
                        if (financeCalc.AdminFeePeriodId != Guid.Empty)
                            sale.SaleFinance.AdminFeePeriodId = financeCalc.AdminFeePeriodId;
                        // The security registration, estimate and referral fees each use their own
                        // tax status, rate and tax amount fields on the finance object.
                        if (financeCalc.CostSecRegFee >= 0)
                        {
                            sale.SaleFinance.CostSecRegFee = financeCalc.CostSecRegFee;
                            sale.SaleFinance.CostSecRegTaxAmount = ConfigRules().CalculateTax(sale.SaleFinance.CostSecRegTaxStatusEnum, sale.SaleFinance.CostSecRegFee, sale.SaleFinance.CostSecRegTaxRate, sale.SaleFinance.CostSecRegTaxAmount);
                        }
                        if (financeCalc.CostEstFee >= 0)
                        {
                            sale.SaleFinance.CostEstFee = financeCalc.CostEstFee;
                            sale.SaleFinance.CostEstTaxAmount = ConfigRules().CalculateTax(sale.SaleFinance.CostEstTaxStatusEnum, sale.SaleFinance.CostEstFee, sale.SaleFinance.CostEstTaxRate, sale.SaleFinance.CostEstTaxAmount);
                        }
                        if (financeCalc.CostReferralFee >= 0)
                        {
                            sale.SaleFinance.CostReferralFee = financeCalc.CostReferralFee;
                            sale.SaleFinance.CostReferralTaxAmount = ConfigRules().CalculateTax(sale.SaleFinance.CostReferralTaxStatusEnum, sale.SaleFinance.CostReferralFee, sale.SaleFinance.CostReferralTaxRate, sale.SaleFinance.CostReferralTaxAmount);
                        }

                        // This is the first of three vehicle-bound products. Each one needs the
                        // vehicle list built above, because the product's VehicleId is taken from
                        // PrimarySaleVehicle.
                        if (financeCalc.VehicleInsCost >= 0)
                        {
                            // Vehicle-bound products need a primary vehicle and a product id. If
                            // either is missing, the cost is only reported in Prompt.
                            if ((sale.PrimarySaleVehicle != null) && (financeCalc.VehicleInsId != Guid.Empty))
                            {
                                // The product is created from its product id, and only the
                                // vehicle, amount and tax are set here. Its tax status and rate
                                // come from the product as created, and the tax is worked out from
                                // the calc's cost.
                                var saleProduct = CreateSaleProduct(sale, financeCalc.VehicleInsId);
                                saleProduct.VehicleId = sale.PrimarySaleVehicle.VehicleId;
                                saleProduct.SaleAmount = financeCalc.VehicleInsCost;
                                saleProduct.SaleTaxAmount = ConfigRules().CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                                // Finance calc products go in through AddSaleProduct, while copied
                                // sale products above go straight into SaleProducts.
                                sale.AddSaleProduct(saleProduct);
                            }
                            else
                            {
                                sale.Prompt += string.Format(BRProducts_Strings.SaleProductPricePrompt1, financeCalc.VehicleInsCost);
                            }
                        }
                        // Breakdown insurance follows the same rules as vehicle insurance: it
                        // needs a primary vehicle and a non-empty id, or else the cost goes to
                        // Prompt with its own message.
                        if (financeCalc.BreakdownInsCost >= 0)
                        {
                            if ((sale.PrimarySaleVehicle != null) && (financeCalc.BreakdownInsId != Guid.Empty))
                            {
                                var saleProduct = CreateSaleProduct(sale, financeCalc.BreakdownInsId);
                                saleProduct.VehicleId = sale.PrimarySaleVehicle.VehicleId;
                                saleProduct.SaleAmount = financeCalc.BreakdownInsCost;
                                saleProduct.SaleTaxAmount = ConfigRules().CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                                sale.AddSaleProduct(saleProduct);
                            }
                            else
                            {
                                sale.Prompt += string.Format(BRProducts_Strings.SaleProductPricePrompt3, financeCalc.BreakdownInsCost);
                            }
                        }
                        // The service plan is the third vehicle-bound product, with the same
                        // checks and its own prompt message when they fail.
                        if (financeCalc.VehicleServicePlanCost >= 0)
                        {
                            if ((sale.PrimarySaleVehicle != null) && (financeCalc.VehicleServicePlanId != Guid.Empty))
                            {
                                var saleProduct = CreateSaleProduct(sale, financeCalc.VehicleServicePlanId);
                                saleProduct.VehicleId = sale.PrimarySaleVehicle.VehicleId;
                                saleProduct.SaleAmount = financeCalc.VehicleServicePlanCost;
                                saleProduct.SaleTaxAmount = ConfigRules().CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                                sale.AddSaleProduct(saleProduct);
                            }
                            else
                            {
                                sale.Prompt += string.Format(BRProducts_Strings.SaleProductPricePrompt6, financeCalc.VehicleServicePlanCost);
                            }
                        }
                        if (financeCalc.PaymentInsCost >= 0)
                        {
                            // Payment and equity insurance are not bound to a vehicle, so they
                            // only need a product id.
                            if (financeCalc.PaymentInsId != Guid.Empty)
                            {
                                var saleProduct = CreateSaleProduct(sale, financeCalc.PaymentInsId);
                                // The benefit amount and joint flag are copied along with the
                                // cost, so a round trip through a sale keeps them, apart from the
                                // truncation to an int on the way back.
                                saleProduct.BenefitAmount = financeCalc.PaymentInsBenefitAmount;
                                saleProduct.IsJoint = financeCalc.PaymentInsIsJoint;
                                saleProduct.SaleAmount = financeCalc.PaymentInsCost;
                                saleProduct.SaleTaxAmount = ConfigRules().CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                                sale.AddSaleProduct(saleProduct);
                            }
                            else
                            {
                                sale.Prompt += string.Format(BRProducts_Strings.SaleProductPricePrompt4, financeCalc.PaymentInsCost);
                            }
                        }
                        // Equity insurance needs only a non-empty product id, and unlike payment
                        // insurance it takes no benefit or joint values.
                        if (financeCalc.EquityInsCost >= 0)
                        {
                            if (financeCalc.EquityInsId != Guid.Empty)
                            {
                                var saleProduct = CreateSaleProduct(sale, financeCalc.EquityInsId);
                                saleProduct.SaleAmount = financeCalc.EquityInsCost;
                                saleProduct.SaleTaxAmount = ConfigRules().CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                                sale.AddSaleProduct(saleProduct);
                            }
                            else
                            {
                                sale.Prompt += string.Format(BRProducts_Strings.SaleProductPricePrompt5, financeCalc.EquityInsCost);
                            }
                        }
                        // The clean vehicle fee needs a primary vehicle but no product id, because
                        // InitializeCleanVehicleFeeProduct builds the product itself from the
                        // config container.
                        if (financeCalc.CostCleanVehicleFee >= 0)
                        {
                            if (sale.PrimarySaleVehicle != null)
                            {
                                // The inclusive flag comes from the primary vehicle, so the fee is
                                // created against that vehicle's settings.
                                var saleProduct = InitializeCleanVehicleFeeProduct(sale, sale.PrimarySaleVehicle, configContainer, financeCalc.CostCleanVehicleFee, sale.PrimarySaleVehicle.AdminFlagsIsCleanVehicleFeeInclusive);
                                sale.AddSaleProduct(saleProduct);
                            }
                            else
                            {
                                sale.Prompt += string.Format(BRProducts_Strings.SaleProductPricePrompt2, financeCalc.CostCleanVehicleFee);
                            }
                        }
                        // Extra and other amounts become free-text products with no product id.
                        // PopulateSaleProduct runs after the amount and tax are set and before the
                        // product is added.
                        if (financeCalc.CostExtraAmount >= 0)
                        {
                            // Append extra amount.
                            var saleProduct = CreateSaleProduct(sale, Guid.Empty);
                            // The fixed extra name from the resource strings is used as both
                            // reference and description, because the calc keeps no name for the
                            // extra amount.
                            saleProduct.Reference = BRTrade_Strings.TradeFinanceCalcExtraName;
                            saleProduct.Description = BRTrade_Strings.TradeFinanceCalcExtraName;
                            saleProduct.SaleAmount = financeCalc.CostExtraAmount;
                            saleProduct.SaleTaxAmount = ConfigRules().CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                            PopulateSaleProduct(saleProduct);
                            sale.AddSaleProduct(saleProduct);
                        }
                        // The three other amounts each carry their own name from the calc, used as
                        // both reference and description. As with the extra amount, a negative
                        // value adds no product and no prompt.
                        if (financeCalc.CostOther1Amount >= 0)
                        {
                            // Append other 1 amount.
                            var saleProduct = CreateSaleProduct(sale, Guid.Empty);
                            saleProduct.Reference = financeCalc.CostOther1Name;
                            saleProduct.Description = financeCalc.CostOther1Name;
                            saleProduct.SaleAmount = financeCalc.CostOther1Amount;
                            saleProduct.SaleTaxAmount = ConfigRules().CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                            PopulateSaleProduct(saleProduct);
                            sale.AddSaleProduct(saleProduct);
                        }
                        if (financeCalc.CostOther2Amount >= 0)
                        {
                            // Append other 2 amount.
                            var saleProduct = CreateSaleProduct(sale, Guid.Empty);
                            saleProduct.Reference = financeCalc.CostOther2Name;
                            saleProduct.Description = financeCalc.CostOther2Name;
                            saleProduct.SaleAmount = financeCalc.CostOther2Amount;
                            saleProduct.SaleTaxAmount = ConfigRules().CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                            PopulateSaleProduct(saleProduct);
                            sale.AddSaleProduct(saleProduct);
                        }
                        if (financeCalc.CostOther3Amount >= 0)
                        {
                            // Append other 3 amount.
                            var saleProduct = CreateSaleProduct(sale, Guid.Empty);
                            saleProduct.Reference = financeCalc.CostOther3Name;
                            saleProduct.Description = financeCalc.CostOther3Name;
                            saleProduct.SaleAmount = financeCalc.CostOther3Amount;
                            saleProduct.SaleTaxAmount = ConfigRules().CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                            PopulateSaleProduct(saleProduct);
                            sale.AddSaleProduct(saleProduct);
                        }

                        // Only respect cash payment amount and trade in reference.
                        if (financeCalc.CashPaymentAmount > 0)
                        {
                            // A zero or negative cash payment leaves Payment1Amount untouched.
                            // Payment2Amount is never set from a finance calc.
                            sale.Payment1Amount = financeCalc.CashPaymentAmount;
                        }
                        // A finance calc's trade-in figures are only written as payments when the
                        // target is a reservation or an agreement. For a prospective agreement
                        // they only produce warnings, and a zero amount produces none.
                        if ((sale.RecordType == SaleRecordType.Reservation) || (sale.RecordType == SaleRecordType.Agreement))
                        {
                            // Both trade-in figures are written even when zero, so a calc with no
                            // trade-in sets Payment3Amount and Payment4Amount to 0.
                            sale.Payment3Amount = financeCalc.TradeInAmount;
                            sale.Payment4Amount = financeCalc.TradeInEncumbrance;
                        }
                        else
                        {
                            // This branch is reached only for the prospective agreement target,
                            // because only it keeps the Unknown record type.
                            if (financeCalc.TradeInAmount > 0)
                            {
                                sale.Prompt += string.Format(BRSales_Strings.SaleTradeInAmountWarning, financeCalc.TradeInAmount);
                            }
                            if (financeCalc.TradeInEncumbrance > 0)
                            {
                                sale.Prompt += string.Format(BRSales_Strings.SaleTradeInEncumbranceWarning, financeCalc.TradeInEncumbrance);
                            }
                        }
                    }
                    else
                    {
                        // Migrate opp activity to sale.
                        if (sourceActivity.Customer != null)
                        {
                            // With no sale or calc to copy from, the activity's own customer
                            // becomes the single sale customer.
                            var saleCustomer = CreateSaleCustomer(sale, sourceActivity.Customer);
                            sale.SaleCustomers.Add(saleCustomer);
                            // The caption is stored on the sale as the customer text shown for the
                            // deal.
                            sale.VehicleCustomer = saleCustomer.Customer.Caption;
                        }
                        if (sourceActivity.Vehicle != null)
                        {
                            // The activity's vehicle becomes the single sale vehicle, and it must
                            // be added before GetSaleVehicleNames runs so the name text includes
                            // it.
                            var saleVehicle = CreateSaleVehicle(sale, sourceActivity.Vehicle, SaleVehicleType.Sale);
                            sale.SaleVehicles.Add(saleVehicle);
                            // Only the sale vehicles text of the returned pair is used, as the
                            // vehicle text for the sale.
                            string subject = GetSaleVehicleNames(sale).SaleVehicles;
                            // VehicleSale is set only when a vehicle exists, so a customer-only
                            // activity leaves it unset.
                            sale.VehicleSale = subject;
                        }
                    }

                    // Transfer activities and notes from opp activity if found.
                    TransferActivitiesAndNotes(sale);

                    // Only the prospective agreement, with its Unknown record type, gets a
                    // workflow calculation here with no old sale. Sales copied from another sale
                    // already got one at line 152.
                    if (saleRecordType == SaleRecordType.Unknown)
                    {
                        // Named arguments make clear that there is no previous sale, unlike the
                        // copy path, which passes the new sale as both.
                        CalculateWorkflowStatus(oldSale: null, newSale: sale);
                    }
                    // The sale is assigned only after activities and notes are transferred and any
                    // workflow calculation has run, so callers receive it complete.
                    opportActivityResult.SourceEntity = sale;
                }
                else if (opportActivityType == OpportunityActivityType.FinanceCalc)
                {
                    // Sale to finance calc flattens the sale into the calc's fixed slots: two
                    // vehicles, two applicants, one cost per product class, and totals for cash
                    // and trade-in.
                    if (rawSale != null)
                    {
                        // The calc is created with no opportunity, and the opportunity id is then
                        // taken from the source sale, so the new calc stays on the same
                        // opportunity.
                        var newFinanceCalc = CreateFinanceCalc(opportunity: null);
                        newFinanceCalc.OpportId = rawSale.OpportId;

                        // Only the first two sale vehicles and the first two customers fit the
                        // calc's two slots. Any more are dropped.
                        DOSaleVehicle saleVehicle1 = rawSale.SaleVehicleSaleCol.Count > 0 ? (DOSaleVehicle)rawSale.SaleVehicleSaleCol[0] : null;
                        // Vehicle 1 comes from the first entry of SaleVehicleSaleCol, so purchase
                        // or trade-in rows are not taken for the vehicle slots.
                        if (saleVehicle1 != null)
                        {
                            newFinanceCalc.Vehicle1Id = saleVehicle1.VehicleId;
                            newFinanceCalc.Vehicle1Amount = saleVehicle1.SalePriceAmount;
                        }

                        // Vehicle 2 is the second entry of SaleVehicleSaleCol. With a single sale
                        // vehicle, this slot keeps whatever CreateFinanceCalc gave it.
                        DOSaleVehicle saleVehicle2 = rawSale.SaleVehicleSaleCol.Count > 1 ? (DOSaleVehicle)rawSale.SaleVehicleSaleCol[1] : null;
                        if (saleVehicle2 != null)
                        {
                            newFinanceCalc.Vehicle2Id = saleVehicle2.VehicleId;
                            newFinanceCalc.Vehicle2Amount = saleVehicle2.SalePriceAmount;
                        }

                        // Applicants are taken from SaleCustomers in list order, and the customer
                        // caption becomes the applicant name.
                        DOSaleCustomer saleCustomer1 = rawSale.SaleCustomers.Count > 0 ? (DOSaleCustomer)rawSale.SaleCustomers[0] : null;
                        if (saleCustomer1 != null)
                        {
                            newFinanceCalc.App1CustomerId = saleCustomer1.CustomerId;
                            newFinanceCalc.App1Name = saleCustomer1.Caption;
                        }

                        // A sale with one customer leaves applicant 2 as CreateFinanceCalc set it.
                        DOSaleCustomer saleCustomer2 = rawSale.SaleCustomers.Count > 1 ? (DOSaleCustomer)rawSale.SaleCustomers[1] : null;
                        if (saleCustomer2 != null)
                        {
                            newFinanceCalc.App2CustomerId = saleCustomer2.CustomerId;
                            newFinanceCalc.App2Name = saleCustomer2.Caption;
                        }

                        // Costs.
                        newFinanceCalc.CostSecRegFee = rawSale.SaleFinance.CostSecRegFee;
                        // These three fees are read straight from SaleFinance, so this path reads
                        // a finance object on the source sale.
                        newFinanceCalc.CostEstFee = rawSale.SaleFinance.CostEstFee;
                        newFinanceCalc.CostReferralFee = rawSale.SaleFinance.CostReferralFee;

                        // Vehicle Ins.
                        DOBaseCollection saleProductsI = rawSale.GetSaleProducts(ProductClass.VehicleInsurance);
                        // If there are several vehicle insurance products, the loop overwrites the
                        // values each time, so only the last one reaches the finance calc. The
                        // breakdown and service plan loops below behave the same way.
                        foreach (DOSaleProduct saleProduct in saleProductsI)
                        {
                            // Only the sale amount and product id are kept. The product's tax
                            // figures are not copied, because the calc has no tax fields for
                            // products.
                            newFinanceCalc.VehicleInsCost = (saleProduct.SaleAmount);
                            newFinanceCalc.VehicleInsId = saleProduct.ProductId;
                        }
                        // Break Ins.
                        DOBaseCollection saleProductsB = rawSale.GetSaleProducts(ProductClass.BreakdownInsurance);
                        foreach (DOSaleProduct saleProduct in saleProductsB)
                        {
                            newFinanceCalc.BreakdownInsCost = saleProduct.SaleAmount;
                            newFinanceCalc.BreakdownInsId = saleProduct.ProductId;
                        }
                        // Service plan.
                        DOBaseCollection saleProductsS = rawSale.GetSaleProducts(ProductClass.VehicleServicePlan);
                        foreach (DOSaleProduct saleProduct in saleProductsS)
                        {
                            newFinanceCalc.VehicleServicePlanCost = saleProduct.SaleAmount;
                            newFinanceCalc.VehicleServicePlanId = saleProduct.ProductId;
                        }

                        // Equity Ins.
                        DOSaleProduct saleProduct4 = rawSale.GetSaleProduct(ProductClass.EquityInsurance);
                        // Equity and payment insurance are read with GetSaleProduct, which returns
                        // one product or null, so no loop is needed. When null, the calc fields
                        // keep their created values.
                        if (saleProduct4 != null)
                        {
                            newFinanceCalc.EquityInsCost = saleProduct4.SaleAmount;
                            newFinanceCalc.EquityInsId = saleProduct4.ProductId;
                        }
                        // Payment Ins.
                        DOSaleProduct saleProduct3 = rawSale.GetSaleProduct(ProductClass.PaymentInsurance);
                        if (saleProduct3 != null)
                        {
                            newFinanceCalc.PaymentInsCost = saleProduct3.SaleAmount;
                            newFinanceCalc.PaymentInsId = saleProduct3.ProductId;
                            // The benefit amount is truncated to an int, so a benefit of 1234.75
                            // becomes 1234.
                            newFinanceCalc.PaymentInsBenefitAmount = (int)saleProduct3.BenefitAmount;
                            // The joint flag copies across unchanged, unlike the benefit amount on
                            // the line before.
                            newFinanceCalc.PaymentInsIsJoint = saleProduct3.IsJoint;
                        }
                        // Clean Vehicle Fee.
                        DOSaleProduct cleanVehicleFeeProduct = rawSale.GetSaleProduct(ProductClass.CleanVehicleFee);
                        // Only the amount of the clean vehicle fee is kept. The inclusive flag
                        // used when building the fee stays on the vehicle.
                        if (cleanVehicleFeeProduct != null)
                        {
                            newFinanceCalc.CostCleanVehicleFee = cleanVehicleFeeProduct.SaleAmount;
                        }

                        // Extra.
                        newFinanceCalc.CostExtraAmount = 0M;
                        // General products are summed into a single extra amount, starting
                        // from zero. For example, products of 100 and 250 give 350.
                        DOBaseCollection saleProducts6 = rawSale.GetSaleProducts(ProductClass.General);
                        // CostOther1 to 3 are not set from a sale, so every general product, named
                        // or not, ends up in the single extra amount.
                        foreach (DOSaleProduct saleProduct in saleProducts6)
                        {
                            newFinanceCalc.CostExtraAmount = newFinanceCalc.CostExtraAmount + saleProduct.SaleAmount;
                        }

                        // Cash Payment; trade-in.
                        newFinanceCalc.CashPaymentAmount = rawSale.Payment1Amount + rawSale.Payment2Amount;
                        // Trade-in totals are reset to zero and then summed over purchase
                        // vehicles. For example, trade-ins priced 3000 and 2000 with Fee1 amounts
                        // of 800 and 0 give a trade-in of 5000 and an encumbrance of 800.
                        newFinanceCalc.TradeInAmount = 0M;
                        newFinanceCalc.TradeInEncumbrance = 0M;
                        // Trade-ins are read from SaleVehiclePurchaseCol, not from Payment3Amount
                        // and Payment4Amount, so the payment fields of the source sale do not feed
                        // these totals.
                        foreach (DOSaleVehicle saleVehicle in rawSale.SaleVehiclePurchaseCol)
                        {
                            newFinanceCalc.TradeInAmount = newFinanceCalc.TradeInAmount + saleVehicle.SalePriceAmount;
                            newFinanceCalc.TradeInEncumbrance = newFinanceCalc.TradeInEncumbrance + saleVehicle.Fee1Amount;
                        }

                        // Interest; fees.
                        newFinanceCalc.FinCompanyId = rawSale.SaleFinance.FinCompanyId;
                        // The finance term and admin fee settings map one to one onto the calc's
                        // interest fields, the reverse of the sale-from-calc mapping above.
                        newFinanceCalc.InterestCount = rawSale.SaleFinance.FinTermCount;
                        newFinanceCalc.InterestPeriodId = rawSale.SaleFinance.FinTermPeriodId;
                        newFinanceCalc.InterestRate = rawSale.SaleFinance.FinTermRate;
                        newFinanceCalc.AdminFee = rawSale.SaleFinance.AdminFee;
                        newFinanceCalc.AdminFeePeriodId = rawSale.SaleFinance.AdminFeePeriodId;

                        // Update.
                        CalculateFinanceCalc(newFinanceCalc);

                        // CalculateFinanceCalc runs before the calc is handed back, so callers get
                        // it after the calculation, not just the copied inputs.
                        opportActivityResult.SourceEntity = newFinanceCalc;
                    }
                    else if (financeCalc != null)
                    {
                        // A finance calc copied to a new one is a field-by-field copy that keeps
                        // the opportunity id, followed by a recalculation.
                        var newFinanceCalc = CreateFinanceCalc(opportunity: null);
                        // The new calc keeps the source calc's opportunity id, so it stays on the
                        // same opportunity.
                        newFinanceCalc.OpportId = financeCalc.OpportId;

                        // customer-vehicles.
                        newFinanceCalc.Vehicle1Id = financeCalc.Vehicle1Id;
                        // Only ids and amounts are copied, not the loaded Vehicle or Customer
                        // objects, so the new calc refers to the same records by key.
                        newFinanceCalc.Vehicle1Amount = financeCalc.Vehicle1Amount;
                        newFinanceCalc.Vehicle2Id = financeCalc.Vehicle2Id;
                        newFinanceCalc.Vehicle2Amount = financeCalc.Vehicle2Amount;
                        newFinanceCalc.App1CustomerId = financeCalc.App1CustomerId;
                        newFinanceCalc.App1Name = financeCalc.App1Name;
                        newFinanceCalc.App2CustomerId = financeCalc.App2CustomerId;
                        newFinanceCalc.App2Name = financeCalc.App2Name;

                        // Costs.
                        newFinanceCalc.CostSecRegFee = financeCalc.CostSecRegFee;
                        newFinanceCalc.CostEstFee = financeCalc.CostEstFee;
                        newFinanceCalc.CostReferralFee = financeCalc.CostReferralFee;

                        // Finance Product.
                        newFinanceCalc.VehicleInsCost = financeCalc.VehicleInsCost;
                        newFinanceCalc.VehicleInsId = financeCalc.VehicleInsId;
                        newFinanceCalc.BreakdownInsCost = financeCalc.BreakdownInsCost;
                        newFinanceCalc.BreakdownInsId = financeCalc.BreakdownInsId;
                        newFinanceCalc.VehicleServicePlanCost = financeCalc.VehicleServicePlanCost;
                        newFinanceCalc.VehicleServicePlanId = financeCalc.VehicleServicePlanId;
                        newFinanceCalc.EquityInsCost = financeCalc.EquityInsCost;
                        newFinanceCalc.EquityInsId = financeCalc.EquityInsId;
                        newFinanceCalc.PaymentInsCost = financeCalc.PaymentInsCost;
                        newFinanceCalc.PaymentInsId = financeCalc.PaymentInsId;
                        newFinanceCalc.PaymentInsBenefitAmount = financeCalc.PaymentInsBenefitAmount;
                        newFinanceCalc.PaymentInsIsJoint = financeCalc.PaymentInsIsJoint;
                        // The extra amount and the three named other amounts come across together
                        // with their names, so the free-text costs are kept in full.
                        newFinanceCalc.CostExtraAmount = financeCalc.CostExtraAmount;
                        newFinanceCalc.CostOther1Name = financeCalc.CostOther1Name;
                        newFinanceCalc.CostOther1Amount = financeCalc.CostOther1Amount;
                        newFinanceCalc.CostOther2Name = financeCalc.CostOther2Name;
                        newFinanceCalc.CostOther2Amount = financeCalc.CostOther2Amount;
                        newFinanceCalc.CostOther3Name = financeCalc.CostOther3Name;
                        newFinanceCalc.CostOther3Amount = financeCalc.CostOther3Amount;

                        // Cash Payment; trade-in.
                        newFinanceCalc.CashPaymentAmount = financeCalc.CashPaymentAmount;
                        // Trade-in and encumbrance are copied as totals, with no per-vehicle
                        // breakdown involved.
                        newFinanceCalc.TradeInAmount = financeCalc.TradeInAmount;
                        newFinanceCalc.TradeInEncumbrance = financeCalc.TradeInEncumbrance;

                        // Clean Vehicle Fee.
                        newFinanceCalc.CostCleanVehicleFee = financeCalc.CostCleanVehicleFee;

                        // Interest; fees.
                        newFinanceCalc.FinCompanyId = financeCalc.FinCompanyId;
                        // The interest and admin fee settings are copied last, and
                        // CalculateFinanceCalc runs after them so it sees the complete set of
                        // copied inputs.
                        newFinanceCalc.InterestCount = financeCalc.InterestCount;
                        newFinanceCalc.InterestPeriodId = financeCalc.InterestPeriodId;
                        newFinanceCalc.InterestRate = financeCalc.InterestRate;
                        newFinanceCalc.AdminFee = financeCalc.AdminFee;
                        newFinanceCalc.AdminFeePeriodId = financeCalc.AdminFeePeriodId;

                        // Update.
                        CalculateFinanceCalc(newFinanceCalc);

                        // Result.
                        opportActivityResult.SourceEntity = newFinanceCalc;
                    }
                    else
                    {
                        // With no sale or calc, the new calc is seeded only from the activity's
                        // customer and vehicle.
                        var newFinanceCalc = CreateFinanceCalc(sourceActivity.Customer, sourceActivity.Vehicle);
                        // Finish.
                        opportActivityResult.SourceEntity = newFinanceCalc;
                    }
                }
                // Transforms to prospective sale, ov sales, current purchase, current sublet, lock sales,
                // edit message, confirm sale, live sale, deny doc, deal submit and finance application.
                else if ((opportActivityType == OpportunityActivityType.ProspectiveSale) ||
                         (opportActivityType == OpportunityActivityType.OvSales) ||
                         (opportActivityType == OpportunityActivityType.CurrentPurchase) ||
                         (opportActivityType == OpportunityActivityType.CurrentSublet) ||
                         (opportActivityType == OpportunityActivityType.LockSales) ||
                         (opportActivityType == OpportunityActivityType.EditMCMessage) ||
                         (opportActivityType == OpportunityActivityType.ConfirmSale) ||
                         (opportActivityType == OpportunityActivityType.FDLiveSale) ||
                         (opportActivityType == OpportunityActivityType.DenyDoc) ||
                         (opportActivityType == OpportunityActivityType.DealSubmitSale) ||
                         (opportActivityType == OpportunityActivityType.FinanceApplication))
                {
                    // For these targets only a customer and a vehicle are carried over. Products,
                    // finance and payments of the source are left behind.
                    if (rawSale != null)
                    {
                        // A plain activity created from a sale takes only its primary customer and
                        // primary vehicle.
                        opportActivityResult.SourceEntity = CreateOpportunityActivity(opportActivityType,
                                                                                      rawSale.PrimaryCustomer,
                                                                                      rawSale.PrimarySaleVehicle);
                    }
                    else if (financeCalc != null)
                    {
                        // The first customer and vehicle that are present are used, applicant 1
                        // and vehicle 1 before applicant 2 and vehicle 2. Either may be null.
                        var customer = financeCalc.App1Customer != null ? financeCalc.App1Customer :
                                                financeCalc.App2Customer != null ? financeCalc.App2Customer : null;
                        // This is the same first-present rule as for the customer: vehicle 1, then
                        // vehicle 2, else null.
                        var vehicle = financeCalc.Vehicle1 != null ? financeCalc.Vehicle1 :
                                                financeCalc.Vehicle2 != null ? financeCalc.Vehicle2 : null;
                        // The activity receives the chosen customer and vehicle objects, so a calc
                        // with neither gives an activity with no customer or vehicle.
                        opportActivityResult.SourceEntity = CreateOpportunityActivity(opportActivityType, customer, vehicle);
                    }
                    else if ((opportActivityType == OpportunityActivityType.FinanceApplication) && (sourceActivity.ActivityType == OpportunityActivityType.FinanceApplication))
                    {
                        // Default to current.
                        var newActivity = CreateOpportunityActivity(
                                            opportActivityType,
                                            sourceActivity.Customer,
                                            sourceActivity.Vehicle);
                        // A finance application copied from a finance application takes the
                        // activity's customer and vehicle, the same inputs the fallback below
                        // uses.
                        opportActivityResult.SourceEntity = newActivity;
                    }
                    else
                    {
                        // The fallback copies the customer and vehicle of a source activity that
                        // is neither a loaded sale nor a loaded finance calc, such as one filled
                        // in place at the start.
                        opportActivityResult.SourceEntity = CreateOpportunityActivity(
                                                                opportActivityType,
                                                                sourceActivity.Customer,
                                                                sourceActivity.Vehicle);
                    }
                }
            }
            // SourceEntity stays unset when the target type matches none of the branches above.
            return opportActivityResult;
        }

    }
}
