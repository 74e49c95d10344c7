/*
 * Sends a sale's products to the Dealerzone service as product orders and records the outcome on
 * the sale. RegisterSaleProducts finds the sale from the product collection and, when a GAP
 * product is present, that product's vehicle, then passes both to IssueProductOrder.
 * RegisterSaleProduct handles one product. It checks its inputs and creates and populates a
 * service order. Then, depending on the product family and the workflow action, it requests a
 * quote, confirms the quote and policy, or cancels or saves the order, copying the provider's
 * prices, references and result documents back onto the sale product. Each run that gets past
 * validation writes a completed or failed system event, and a cancellation also archives the
 * product's stored cloud document.
 */
using GarveRo.Core.Common.Exceptions;
using System;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRDealerzone : GarveRo.Core.BusinessRules.BRBase
    {
        /// <summary>
        /// Handles one sale product and returns a DTIProductQuote. The result stays null for cheque
        /// and optional sales, for cancellations, and for actions that only save the order. On
        /// contract paths it is whatever GetBindProductQuote returns. On warranty quote paths it is
        /// built here from the provider's available MVI products and referral. The caller's
        /// saleProduct is changed in place: its contract reference, prices, taxes, policy number
        /// and sometimes workflow status.
        /// </summary>
        private Welvorio.Package.Core.DataObjects.DTI.DTIProductQuote RegisterSaleProduct(
          Welvorio.Package.Core.DataObjects.DOSaleProduct saleProduct,
          Welvorio.Package.Core.DataObjects.DOSale sale,
          Welvorio.Package.Core.DataObjects.DOProduct product,
          Welvorio.Package.Core.DataObjects.DOVehicle vehicle,
          Welvorio.Package.Core.DataObjects.WorkflowAction workflowAction)
        {
            // Only some branches assign this, so every other path returns null.
            DataObjects.DTI.DTIProductQuote dtiProductQuote = (DataObjects.DTI.DTIProductQuote)null;
            // A product reference or workflow action with no mapping gives None, and the checks
            // below turn that into a validation message.
            DealerzoneService.ProviderProductOrderTypes productOrderType = this.GetProviderProductOrderType(product.ProductRefEnum);
            DealerzoneService.ProductOrderStatus orderStatus = this.GetProductOrderStatus(workflowAction);
            // Messages are collected here so that a single ValidationException reports every
            // failed check at once, instead of stopping at the first one.
            string empty = string.Empty;
            // Each failed check appends its own message text from baa.bjd as it stands. This code
            // adds no separator between messages.
            if (productOrderType == DealerzoneService.ProviderProductOrderTypes.None)
                empty += baa.bjd.afY();
            if (orderStatus == DealerzoneService.ProductOrderStatus.None)
                empty += baa.bjd.afy();
            // The primary customer and primary sale vehicle are checked here because later steps
            // depend on them. The tyre and cross-cover branches pass sale.PrimarySaleVehicle
            // straight to PopulateProductOrder.
            if (sale.PrimaryCustomer == null)
                empty += baa.bjd.afZ();
            if (sale.PrimarySaleVehicle == null)
                empty += baa.bjd.afz();
            // This throw happens before the try block. A validation failure therefore makes no
            // service call and writes no InterfaceFailed event.
            if (empty.Length > 0)
                throw new ValidationException(empty);
            // Declared outside the try so that the catch block can still describe whatever order
            // exists. It stays null if the failure happens before CreateProductOrder, or if the
            // product reference matches none of the branches.
            DealerzoneService.DOProductOrder order = (DealerzoneService.DOProductOrder)null;
            try
            {
                // Cheque and optional sales never get a quote or policy. The order is created,
                // populated and saved the same way for every workflow action, and the method
                // returns null.
                if (product.ProductRefEnum == DataObjects.ProductRefEnum.ChequeSales || product.ProductRefEnum == DataObjects.ProductRefEnum.ChequeSalesGst || product.ProductRefEnum == DataObjects.ProductRefEnum.OptionalSales)
                {
                    order = this.Service.CreateProductOrder(productOrderType);
                    this.PopulateProductOrder(order, sale, vehicle, product, saleProduct, orderStatus);
                    this.Service.SaveProductOrder(order);
                }
                else if (product.ProductRefEnum == DataObjects.ProductRefEnum.DrivewiseGap || product.ProductRefEnum == DataObjects.ProductRefEnum.ClassicGap || product.ProductRefEnum == DataObjects.ProductRefEnum.PlatinumGap || product.ProductRefEnum == DataObjects.ProductRefEnum.DrivewiseGapNz || product.ProductRefEnum == DataObjects.ProductRefEnum.PortfolioCreditGap)
                {
                    // GAP family. Create and contract actions quote the order, contract actions
                    // also confirm it and bind a policy, and cancel and any other action just save
                    // it.
                    order = this.Service.CreateProductOrder(productOrderType);
                    this.PopulateProductOrder(order, sale, vehicle, product, saleProduct, orderStatus);
                    if (workflowAction == DataObjects.WorkflowAction.DealCreateProducts || workflowAction == DataObjects.WorkflowAction.DealContractProducts)
                    {
                        // Set after PopulateProductOrder, so these GAP actions always send an
                        // individual joint-cover type, whatever population produced.
                        order.JointCoverType = DealerzoneService.ProductOrderJointCoverType.Individual;
                        // Runs before any quote request, so an order that fails this check never
                        // reaches ProductOrderQuoteGet.
                        ValidateGapMakeModelVariantExcess(order);
                        // A quote is requested only when the populated order has no UniqueId yet.
                        // If PopulateProductOrder already supplied one, a contract action goes
                        // straight to confirmation and no new quote document is saved.
                        if (string.IsNullOrWhiteSpace(order.UniqueId))
                        {
                            DealerzoneService.DOProductOrderQuoteRequestResult quoteRequestResult = this.Service.ProductOrderQuoteGet(order);
                            this.ValidateProductOrderQuoteRequestResult(quoteRequestResult);
                            // The quote id goes onto the order, for the confirm and policy calls
                            // below, and onto the sale product's InsContractRef, for later runs.
                            order.UniqueId = quoteRequestResult.UniqueId;
                            saleProduct.InsContractRef = order.UniqueId;
                            if (workflowAction == DataObjects.WorkflowAction.DealCreateProducts)
                            {
                                // Only a purchase price still at zero is filled, and only from a
                                // positive quoted wholesale price in QuoteProductMbi.Pricing. For
                                // example, PurAmount 0 with Wholesale 850 gives PurAmount 850, and
                                // PurTaxAmount is then recalculated from the existing tax status
                                // and rate. A PurAmount of 700 is kept.
                                if (saleProduct.PurAmount == Decimal.Zero && quoteRequestResult.QuoteProductMbi.Pricing.Wholesale > Decimal.Zero)
                                {
                                    saleProduct.PurAmount = quoteRequestResult.QuoteProductMbi.Pricing.Wholesale;
                                    saleProduct.PurTaxAmount = this.BREObject.CalculateTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxRate, saleProduct.PurTaxAmount);
                                }
                                // Same rule for the retail side. A SaleAmount of zero takes a
                                // positive quoted Retail, and SaleTaxAmount is recalculated. A
                                // non-zero sale price is left alone.
                                if (saleProduct.SaleAmount == Decimal.Zero && quoteRequestResult.QuoteProductMbi.Pricing.Retail > Decimal.Zero)
                                {
                                    saleProduct.SaleAmount = quoteRequestResult.QuoteProductMbi.Pricing.Retail;
                                    saleProduct.SaleTaxAmount = this.BREObject.CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                                }
                            }
                            // Saved for both create and contract actions whenever a new quote was
                            // requested in this run.
                            this.SaveResultDocument(saleProduct, DataObjects.DocumentCategory.InsSubmittedQuoteGap, quoteRequestResult);
                        }
                        if (workflowAction == DataObjects.WorkflowAction.DealContractProducts)
                        {
                            // The quote must be confirmed before the policy is confirmed, and
                            // ValidateProductOrderQuoteConfirmationResult throws on a failed confirmation so no policy is
                            // attempted.
                            this.ValidateProductOrderQuoteConfirmationResult(this.Service.ProductOrderQuoteConfirm(order));
                            DealerzoneService.DOProductOrderPolicyResult dataObject = this.Service.ProductOrderPolicyConfirm(order);
                            // The policy result is applied to the sale product before
                            // ValidatePolicyResult runs, so whatever the provider returned is recorded
                            // even when the call then throws.
                            this.SetInsurerPolicyNumber(saleProduct, dataObject);
                            this.ValidatePolicyResult(dataObject);
                            // dtiProductQuote is still null when it reaches GetBindProductQuote on
                            // this path, so the returned value comes from the policy result alone.
                            dtiProductQuote = this.GetBindProductQuote(dataObject, dtiProductQuote);
                            // The validated policy result is stored on the sale product under the
                            // GAP policy document category.
                            this.SaveResultDocument(saleProduct, DataObjects.DocumentCategory.InsPolicyGap, dataObject);
                        }
                    }
                    else if (workflowAction == DataObjects.WorkflowAction.DealCancelProducts)
                    {
                        // A cancellation copies the product's reason and the current time onto the
                        // order and saves it. No quote or policy call is made.
                        order.CancellationReason = saleProduct.CancellationReason;
                        order.CancelledDate = this.BREObject.GetCurrentDateTime();
                        this.Service.SaveProductOrder(order);
                    }
                    else
                        this.Service.SaveProductOrder(order);
                }
                else if (product.ProductRefEnum == DataObjects.ProductRefEnum.AdvantageTyre || product.ProductRefEnum == DataObjects.ProductRefEnum.BronzeTyre || product.ProductRefEnum == DataObjects.ProductRefEnum.ExecutiveTyre || product.ProductRefEnum == DataObjects.ProductRefEnum.GoldTyre || product.ProductRefEnum == DataObjects.ProductRefEnum.DrivewiseTyre || product.ProductRefEnum == DataObjects.ProductRefEnum.AdvantageTyreNz || product.ProductRefEnum == DataObjects.ProductRefEnum.BronzeTyreNz || product.ProductRefEnum == DataObjects.ProductRefEnum.ExecutiveTyreNz || product.ProductRefEnum == DataObjects.ProductRefEnum.GoldTyreNz || product.ProductRefEnum == DataObjects.ProductRefEnum.DrivewiseTyreNz)
                {
                    // Tyre family. One document category is used for both the quote and the policy
                    // documents. It is InsPolicyGoodwill3 by default and InsPolicyGoodwill5 for
                    // the five NZ tyre references.
                    DataObjects.DocumentCategory documentCategory = DataObjects.DocumentCategory.InsPolicyGoodwill3;
                    if (product.ProductRefEnum == DataObjects.ProductRefEnum.AdvantageTyreNz || product.ProductRefEnum == DataObjects.ProductRefEnum.BronzeTyreNz || product.ProductRefEnum == DataObjects.ProductRefEnum.ExecutiveTyreNz || product.ProductRefEnum == DataObjects.ProductRefEnum.GoldTyreNz || product.ProductRefEnum == DataObjects.ProductRefEnum.DrivewiseTyreNz)
                        documentCategory = DataObjects.DocumentCategory.InsPolicyGoodwill5;
                    // Unlike the GAP and warranty branches, this branch populates the order with
                    // the sale's primary vehicle rather than the vehicle argument.
                    order = this.Service.CreateProductOrder(productOrderType);
                    this.PopulateProductOrder(order, sale, sale.PrimarySaleVehicle, product, saleProduct, orderStatus);
                    if (workflowAction == DataObjects.WorkflowAction.DealCreateProducts || workflowAction == DataObjects.WorkflowAction.DealContractProducts)
                    {
                        // As in the GAP branch, a quote is requested only when the populated order
                        // has no UniqueId.
                        if (string.IsNullOrWhiteSpace(order.UniqueId))
                        {
                            DealerzoneService.DOProductOrderQuoteRequestResult quoteRequestResult = this.Service.ProductOrderQuoteGet(order);
                            this.ValidateProductOrderQuoteRequestResult(quoteRequestResult);
                            order.UniqueId = quoteRequestResult.UniqueId;
                            saleProduct.InsContractRef = quoteRequestResult.UniqueId;
                            if (workflowAction == DataObjects.WorkflowAction.DealCreateProducts)
                            {
                                DealerzoneService.DOProductOrderQuotePriceBase orderQuotePriceBase = (DealerzoneService.DOProductOrderQuotePriceBase)null;
                                // Pricing comes from the first present block, checked in the order
                                // LPI, PPI, CCI. If none has pricing, the sale product's rates and
                                // amounts are left unchanged.
                                if (quoteRequestResult.QuoteProductLpi != null && quoteRequestResult.QuoteProductLpi.Pricing != null)
                                    orderQuotePriceBase = quoteRequestResult.QuoteProductLpi.Pricing;
                                else if (quoteRequestResult.QuoteProductPpi != null && quoteRequestResult.QuoteProductPpi.Pricing != null)
                                    orderQuotePriceBase = quoteRequestResult.QuoteProductPpi.Pricing;
                                else if (quoteRequestResult.QuoteProductCci != null && quoteRequestResult.QuoteProductCci.Pricing != null)
                                    orderQuotePriceBase = quoteRequestResult.QuoteProductCci.Pricing;
                                if (orderQuotePriceBase != null)
                                {
                                    // Tyre prices are replaced whenever the rate differs and the
                                    // quoted wholesale is positive, even if a non-zero amount was
                                    // already entered. For example, PurRate 5 with WholesaleRate 6
                                    // and Wholesale 300 gives PurRate 6 and PurAmount 300.
                                    // PurTaxAmount is not recalculated here.
                                    if ((saleProduct.PurRate != orderQuotePriceBase.WholesaleRate) && orderQuotePriceBase.Wholesale > Decimal.Zero)
                                    {
                                        saleProduct.PurRate = orderQuotePriceBase.WholesaleRate;
                                        saleProduct.PurAmount = orderQuotePriceBase.Wholesale;
                                        // Tax fields change only when the quote carries a positive
                                        // wholesale tax amount. That amount is written into
                                        // PurTaxRate, and the provider's tax status is mapped
                                        // through GetTaxStatus.
                                        if (orderQuotePriceBase.WholesaleTaxAmount > Decimal.Zero)
                                        {
                                            saleProduct.PurTaxRate = orderQuotePriceBase.WholesaleTaxAmount;
                                            saleProduct.PurTaxStatusEnum = this.GetTaxStatus(orderQuotePriceBase.WholesaleTaxStatus);
                                        }
                                    }
                                    // Same replacement rule for the retail rate, amount and tax
                                    // fields, driven by RetailRate, Retail and RetailTaxAmount.
                                    if ((saleProduct.SaleRate != orderQuotePriceBase.RetailRate) && orderQuotePriceBase.Retail > Decimal.Zero)
                                    {
                                        saleProduct.SaleRate = orderQuotePriceBase.RetailRate;
                                        saleProduct.SaleAmount = orderQuotePriceBase.Retail;
                                        if (orderQuotePriceBase.RetailTaxAmount > Decimal.Zero)
                                        {
                                            saleProduct.SaleTaxRate = orderQuotePriceBase.RetailTaxAmount;
                                            saleProduct.SaleTaxStatusEnum = this.GetTaxStatus(orderQuotePriceBase.RetailTaxStatus);
                                        }
                                    }
                                }
                            }
                            // Quote results are saved under the tyre branch's chosen category,
                            // Goodwill3 or Goodwill5.
                            this.SaveResultDocument(saleProduct, documentCategory, quoteRequestResult);
                        }
                        if (workflowAction == DataObjects.WorkflowAction.DealContractProducts)
                        {
                            // Same order as the GAP branch: the quote is confirmed and validated,
                            // the policy is confirmed and its number stored, the result is
                            // validated, bound and saved as a document.
                            this.ValidateProductOrderQuoteConfirmationResult(this.Service.ProductOrderQuoteConfirm(order));
                            DealerzoneService.DOProductOrderPolicyResult dataObject = this.Service.ProductOrderPolicyConfirm(order);
                            this.SetInsurerPolicyNumber(saleProduct, dataObject);
                            this.ValidatePolicyResult(dataObject);
                            dtiProductQuote = this.GetBindProductQuote(dataObject, dtiProductQuote);
                            this.SaveResultDocument(saleProduct, documentCategory, dataObject);
                        }
                    }
                    else if (workflowAction == DataObjects.WorkflowAction.DealCancelProducts)
                    {
                        order.CancellationReason = saleProduct.CancellationReason;
                        order.CancelledDate = this.BREObject.GetCurrentDateTime();
                        this.Service.SaveProductOrder(order);
                    }
                    else
                        this.Service.SaveProductOrder(order);
                }
                else if (product.ProductRefEnum == DataObjects.ProductRefEnum.DrivewiseCrossCover || product.ProductRefEnum == DataObjects.ProductRefEnum.ClassicCrossCover || product.ProductRefEnum == DataObjects.ProductRefEnum.PlatinumCrossCover || product.ProductRefEnum == DataObjects.ProductRefEnum.DrivewiseCrossCoverNz || product.ProductRefEnum == DataObjects.ProductRefEnum.PortfolioCreditCrossCover)
                {
                    // Cross-cover family. Like tyre, it populates with the sale's primary vehicle.
                    order = this.Service.CreateProductOrder(productOrderType);
                    this.PopulateProductOrder(order, sale, sale.PrimarySaleVehicle, product, saleProduct, orderStatus);
                    if (workflowAction == DataObjects.WorkflowAction.DealCreateProducts || workflowAction == DataObjects.WorkflowAction.DealContractProducts)
                    {
                        // The policy term comes from the sale's finance term, so sale.SaleFinance
                        // must be set for create and contract actions.
                        order.PolicyTermCount = sale.SaleFinance.FinTermCount;
                        order.JointCoverType = DealerzoneService.ProductOrderJointCoverType.Individual;
                        // A payment type left as None by population defaults to Financed. Any
                        // other value is kept.
                        if (order.PaymentType == DealerzoneService.ProductOrderPaymentTypes.None)
                            order.PaymentType = DealerzoneService.ProductOrderPaymentTypes.Financed;
                        // A quote is requested only when the order has no UniqueId.
                        if (string.IsNullOrWhiteSpace(order.UniqueId))
                        {
                            DealerzoneService.DOProductOrderQuoteRequestResult quoteRequestResult = this.Service.ProductOrderQuoteGet(order);
                            this.ValidateProductOrderQuoteRequestResult(quoteRequestResult);
                            order.UniqueId = quoteRequestResult.UniqueId;
                            saleProduct.InsContractRef = quoteRequestResult.UniqueId;
                            if (workflowAction == DataObjects.WorkflowAction.DealCreateProducts)
                            {
                                // The purchase side is filled when either the sale product's
                                // PurAmount or its Product's PurAmount is zero, and the quoted GAP
                                // wholesale is positive. For example, PurAmount 500 with
                                // Product.PurAmount 0 and Wholesale 620 gives PurAmount 620.
                                // PurTaxAmount is calculated before the tax rate and status lines
                                // below run, so it uses the earlier values.
                                if (saleProduct.PurAmount == Decimal.Zero || saleProduct.Product.PurAmount == Decimal.Zero)
                                {
                                    if (quoteRequestResult.QuoteProductGap.Pricing.Wholesale > Decimal.Zero)
                                    {
                                        saleProduct.PurAmount = quoteRequestResult.QuoteProductGap.Pricing.Wholesale;
                                        saleProduct.PurTaxAmount = this.BREObject.CalculateTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxRate, saleProduct.PurTaxAmount);
                                        if (quoteRequestResult.QuoteProductGap.Pricing.WholesaleTaxAmount > Decimal.Zero)
                                        {
                                            saleProduct.PurTaxRate = quoteRequestResult.QuoteProductGap.Pricing.WholesaleTaxAmount;
                                            saleProduct.PurTaxStatusEnum = this.GetTaxStatus(quoteRequestResult.QuoteProductGap.Pricing.WholesaleTaxStatus);
                                        }
                                    }
                                }
                                // The sale price is filled only while it is zero and the quoted
                                // retail is positive. The tax amount is again calculated before
                                // the rate and status are updated from the quote.
                                if (saleProduct.SaleAmount == Decimal.Zero && quoteRequestResult.QuoteProductGap.Pricing.Retail > Decimal.Zero)
                                {
                                    saleProduct.SaleAmount = quoteRequestResult.QuoteProductGap.Pricing.Retail;
                                    saleProduct.SaleTaxAmount = this.BREObject.CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);
                                    if (quoteRequestResult.QuoteProductGap.Pricing.RetailTaxAmount > Decimal.Zero)
                                    {
                                        saleProduct.SaleTaxRate = quoteRequestResult.QuoteProductGap.Pricing.RetailTaxAmount;
                                        saleProduct.SaleTaxStatusEnum = this.GetTaxStatus(quoteRequestResult.QuoteProductGap.Pricing.RetailTaxStatus);
                                    }
                                }
                            }
                            // Quote results for cross cover are stored under
                            // InsSubmittedQuoteCrossCover.
                            this.SaveResultDocument(saleProduct, DataObjects.DocumentCategory.InsSubmittedQuoteCrossCover, quoteRequestResult);
                        }
                        if (workflowAction == DataObjects.WorkflowAction.DealContractProducts)
                        {
                            // Same confirmation and policy sequence as the GAP and tyre branches.
                            this.ValidateProductOrderQuoteConfirmationResult(this.Service.ProductOrderQuoteConfirm(order));
                            DealerzoneService.DOProductOrderPolicyResult dataObject = this.Service.ProductOrderPolicyConfirm(order);
                            this.SetInsurerPolicyNumber(saleProduct, dataObject);
                            this.ValidatePolicyResult(dataObject);
                            dtiProductQuote = this.GetBindProductQuote(dataObject, dtiProductQuote);
                            this.SaveResultDocument(saleProduct, DataObjects.DocumentCategory.InsSubmittedQuoteCrossCover, dataObject);
                        }
                    }
                    else if (workflowAction == DataObjects.WorkflowAction.DealCancelProducts)
                    {
                        // A cancellation stamps the reason and current time on the order and saves
                        // it, as in the other families.
                        order.CancellationReason = saleProduct.CancellationReason;
                        order.CancelledDate = this.BREObject.GetCurrentDateTime();
                        this.Service.SaveProductOrder(order);
                    }
                    else
                        this.Service.SaveProductOrder(order);
                }
                else if (product.ProductRefEnum == DataObjects.ProductRefEnum.WarrantyDrivewise || product.ProductRefEnum == DataObjects.ProductRefEnum.WarrantyDrivewiseNz)
                {
                    // Warranty family. This is the only branch that also handles
                    // DealQuoteProducts, and the only one that builds the returned MVI quote
                    // itself.
                    order = this.Service.CreateProductOrder(productOrderType);
                    this.PopulateProductOrder(order, sale, vehicle, product, saleProduct, orderStatus);
                    if (workflowAction == DataObjects.WorkflowAction.DealCreateProducts || workflowAction == DataObjects.WorkflowAction.DealContractProducts)
                    {
                        // A create action always requests a fresh quote, even when the order
                        // already has a UniqueId. A contract action requests one only when
                        // UniqueId is blank.
                        if (workflowAction == DataObjects.WorkflowAction.DealCreateProducts || string.IsNullOrWhiteSpace(order.UniqueId))
                        {
                            // This quote result is not passed through ValidateProductOrderQuoteRequestResult, and every
                            // read of it below is null-guarded instead.
                            DealerzoneService.DOProductOrderQuoteRequestResult quoteRequestResult = this.Service.ProductOrderQuoteGet(order);
                            order.UniqueId = quoteRequestResult.UniqueId;
                            saleProduct.InsContractRef = quoteRequestResult.UniqueId;
                            // A new quote object with an empty MviQuote is built on each quote
                            // request. A create action returns it as built here, and a contract
                            // action passes it on to GetBindProductQuote.
                            dtiProductQuote = new DataObjects.DTI.DTIProductQuote()
                            {
                                MviQuote = new DataObjects.DTI.DTIProductQuoteMvi()
                            };
                            if (quoteRequestResult?.QuoteProductMvi?.AvailableProducts != null)
                            {
                                // Each product the provider offers becomes one
                                // DTIProductQuoteMviProduct, added in the order the provider lists
                                // them.
                                foreach (DealerzoneService.DOProductOrderQuoteMviProduct availableProduct in quoteRequestResult?.QuoteProductMvi?.AvailableProducts)
                                {
                                    DataObjects.DTI.DTIProductQuoteMviProduct quoteMviProduct = new DataObjects.DTI.DTIProductQuoteMviProduct()
                                    {
                                        ProductName = availableProduct.CoverType,
                                        ProductDescription = availableProduct.Description,
                                        SaleAmount = availableProduct.Pricing.Retail,
                                        SaleTaxStatusEnum = this.GetTaxStatus(availableProduct.Pricing.RetailTaxStatus),
                                        BuyAmount = availableProduct.Pricing.Wholesale,
                                        BuyTaxStatusEnum = this.GetTaxStatus(availableProduct.Pricing.WholesaleTaxStatus),
                                        StandardExcess = availableProduct.Pricing.StandardExcess
                                    };
                                    // Without AvailableOptions, the product keeps its default
                                    // option values and empty excess lists.
                                    if (availableProduct.AvailableOptions != null)
                                    {
                                        quoteMviProduct.IsImmobilizerRequired = availableProduct.AvailableOptions.ImmobilizerRequired;
                                        // An option value of -1.0 leaves the matching property
                                        // unset. Any other value, including 0, becomes a
                                        // ProductQuoteOption. For example, ExcludeUnder25s 0
                                        // produces an option with Value 0.
                                        if (availableProduct.AvailableOptions.ExcludeUnder25s != -1.0M)
                                            quoteMviProduct.ExcludeDriversUnder25 = new DataObjects.DTI.ProductQuoteOption()
                                            {
                                                Value = availableProduct.AvailableOptions.ExcludeUnder25s
                                            };
                                        if (availableProduct.AvailableOptions.NamedDriver != -1.0M)
                                            quoteMviProduct.AllowNamedDriversOnly = new DataObjects.DTI.ProductQuoteOption()
                                            {
                                                Value = availableProduct.AvailableOptions.NamedDriver
                                            };
                                        if (availableProduct.AvailableOptions.NoClaimsBonusProtection != -1.0M)
                                            quoteMviProduct.NoClaimsBonusProtection = new DataObjects.DTI.ProductQuoteOption()
                                            {
                                                Value = availableProduct.AvailableOptions.NoClaimsBonusProtection
                                            };
                                        if (availableProduct.AvailableOptions.RoadsideAssistance != -1.0M)
                                            quoteMviProduct.RoadsideAssistance = new DataObjects.DTI.ProductQuoteOption()
                                            {
                                                Value = availableProduct.AvailableOptions.RoadsideAssistance
                                            };
                                        if (availableProduct.AvailableOptions.Windscreens != -1.0M)
                                            quoteMviProduct.WindscreenCover = new DataObjects.DTI.ProductQuoteOption()
                                            {
                                                Value = availableProduct.AvailableOptions.Windscreens
                                            };
                                        // Voluntary excess entries are added low first, then high,
                                        // each only when its object exists and its Excess is not
                                        // -1.0. The discount is stored as the entry's Value.
                                        if (availableProduct.AvailableOptions.VoluntaryExcessLow != null && availableProduct.AvailableOptions.VoluntaryExcessLow.Excess != -1.0M)
                                            quoteMviProduct.VoluntaryExcesses.Add(new DataObjects.DTI.ProductQuoteOptionExcess()
                                            {
                                                Excess = availableProduct.AvailableOptions.VoluntaryExcessLow.Excess,
                                                Value = availableProduct.AvailableOptions.VoluntaryExcessLow.Discount
                                            });
                                        if (availableProduct.AvailableOptions.VoluntaryExcessHigh != null && availableProduct.AvailableOptions.VoluntaryExcessHigh.Excess != -1.0M)
                                            quoteMviProduct.VoluntaryExcesses.Add(new DataObjects.DTI.ProductQuoteOptionExcess()
                                            {
                                                Excess = availableProduct.AvailableOptions.VoluntaryExcessHigh.Excess,
                                                Value = availableProduct.AvailableOptions.VoluntaryExcessHigh.Discount
                                            });
                                        // Rental-car excess entries follow the same rule into
                                        // RentalCarExcesses, low before high.
                                        if (availableProduct.AvailableOptions.RentalCarsExcessLow != null && availableProduct.AvailableOptions.RentalCarsExcessLow.Excess != -1.0M)
                                            quoteMviProduct.RentalCarExcesses.Add(new DataObjects.DTI.ProductQuoteOptionExcess()
                                            {
                                                Excess = availableProduct.AvailableOptions.RentalCarsExcessLow.Excess,
                                                Value = availableProduct.AvailableOptions.RentalCarsExcessLow.Discount
                                            });
                                        if (availableProduct.AvailableOptions.RentalCarsExcessHigh != null && availableProduct.AvailableOptions.RentalCarsExcessHigh.Excess != -1.0M)
                                            quoteMviProduct.RentalCarExcesses.Add(new DataObjects.DTI.ProductQuoteOptionExcess()
                                            {
                                                Excess = availableProduct.AvailableOptions.RentalCarsExcessHigh.Excess,
                                                Value = availableProduct.AvailableOptions.RentalCarsExcessHigh.Discount
                                            });
                                    }
                                    // The product is added after all its options, so every list on
                                    // it is complete when it joins the quote.
                                    dtiProductQuote.MviQuote.Products.Add(quoteMviProduct);
                                }
                            }
                            // Any referral from the quote is attached to the returned quote. When
                            // the result or its referral is absent, a null referral is passed.
                            SetProductQuoteReferral(dtiProductQuote, quoteRequestResult?.QuotePolicyReferral);
                            // The raw quote result is stored as a document on the sale product
                            // each time a warranty quote is requested.
                            this.SaveResultDocument(saleProduct, DataObjects.DocumentCategory.InsSubmittedQuoteGap, quoteRequestResult);
                        }
                        if (workflowAction == DataObjects.WorkflowAction.DealContractProducts)
                        {
                            // On warranty contract actions, the confirmation result is kept
                            // because it carries MVI pricing, which is read before the policy
                            // call.
                            DealerzoneService.DOProductOrderQuoteConfirmationResult quoteConfirmationResult = this.Service.ProductOrderQuoteConfirm(order);
                            this.ValidateProductOrderQuoteConfirmationResult(quoteConfirmationResult);
                            DealerzoneService.DOProductOrderQuoteConfirmationResultMvi mviPricing = quoteConfirmationResult.MviPricing;
                            // A positive confirmed wholesale price replaces the purchase price
                            // whatever it was, and the tax amount is recalculated. For example,
                            // PurAmount 400 with Wholesale 450 gives PurAmount 450.
                            if (mviPricing != null && mviPricing.Wholesale > Decimal.Zero)
                            {
                                saleProduct.PurAmount = quoteConfirmationResult.MviPricing.Wholesale;
                                saleProduct.PurTaxAmount = this.BREObject.CalculateTax(saleProduct.PurTaxStatusEnum, saleProduct.PurAmount, saleProduct.PurTaxRate, saleProduct.PurTaxAmount);
                            }
                            // The sale price follows the confirmed retail price, if any, whenever the two
                            // differ. Its tax is taken straight from the provider's GST figure
                            // instead of being calculated.
                            if (mviPricing != null && saleProduct.SaleAmount != quoteConfirmationResult.MviPricing.Retail)
                            {
                                saleProduct.SaleAmount = quoteConfirmationResult.MviPricing.Retail;
                                saleProduct.SaleTaxAmount = quoteConfirmationResult.MviPricing.GST;
                            }
                            DealerzoneService.DOProductOrderPolicyResult dataObject = this.Service.ProductOrderPolicyConfirm(order);
                            this.SetInsurerPolicyNumber(saleProduct, dataObject);
                            this.ValidatePolicyResult(dataObject);
                            // Here dtiProductQuote may hold the quote built earlier in this run,
                            // or null if no quote was requested. Either way it is passed to
                            // GetBindProductQuote.
                            dtiProductQuote = this.GetBindProductQuote(dataObject, dtiProductQuote);
                            // Warranty policy results are stored under InsPolicyMvi.
                            this.SaveResultDocument(saleProduct, DataObjects.DocumentCategory.InsPolicyMvi, dataObject);
                        }
                    }
                    else if (workflowAction == DataObjects.WorkflowAction.DealQuoteProducts)
                    {
                        // The quote-products action confirms the quote to obtain referral details.
                        // The referral policy id, if there is a referral, becomes the contract
                        // reference, and the product moves to the quote workflow status.
                        DealerzoneService.DOProductOrderQuoteConfirmationResult quoteConfirmationResult = this.Service.ProductOrderQuoteConfirm(order);
                        // A fresh quote object is built so that the referral can be returned to
                        // the caller. Its product list stays empty on this path.
                        dtiProductQuote = new DataObjects.DTI.DTIProductQuote()
                        {
                            MviQuote = new DataObjects.DTI.DTIProductQuoteMvi()
                        };
                        SetProductQuoteReferral(dtiProductQuote, quoteConfirmationResult.Referral);
                        // For example, a referral with PolicyId 123 sets InsContractRef to "123".
                        // With no referral, the existing reference is kept.
                        saleProduct.InsContractRef = quoteConfirmationResult.Referral?.PolicyId.ToString() ?? saleProduct.InsContractRef;
                        saleProduct.WorkflowStatusEnum = DataObjects.WorkflowStatus.ProdQuote;
                    }
                    else if (workflowAction == DataObjects.WorkflowAction.DealCancelProducts)
                    {
                        // A warranty cancellation is handled the same way as in the other
                        // families.
                        order.CancellationReason = saleProduct.CancellationReason;
                        order.CancelledDate = this.BREObject.GetCurrentDateTime();
                        this.Service.SaveProductOrder(order);
                    }
                    else
                        this.Service.SaveProductOrder(order);
                }
                // Reached after every successful branch. For a product reference outside all
                // branches, order is still null here, no service call has been made, and the
                // completed event is still written.
                string productOrderStatus = this.GetProductOrderDescription(order);
                // A success event is recorded under DealerzoneGetQuotes, keyed by the sale number.
                // Its detail combines the product caption, the status description, the
                // cancellation reason (added only for OrderCancelled) and the order description.
                // It is written before any archiving, so a later archive failure adds a failed
                // event after this one.
                this.BREObject.SaveSystemEvent(DataObjects.SystemEventType.InterfaceCompleted, DataObjects.SystemEventCategory.DealerzoneGetQuotes, sale.SaleNo.ToString(), string.Format(baa.bjd.aGA(), sale.SaleNo), string.Format(baa.bjd.aGa(), product.Caption, this.GetProductOrderStatusDescription(orderStatus), orderStatus == DealerzoneService.ProductOrderStatus.OrderCancelled ? baa.bjd.aGB() + saleProduct.CancellationReason : string.Empty, productOrderStatus));
                // On cancellation, the sale product's stored cloud document is moved to an archive
                // name. That name is formatted from the current time and the original name.
                if (workflowAction == DataObjects.WorkflowAction.DealCancelProducts)
                {
                    string directoryReference = this.BRAObject.GetDirectoryReference(saleProduct.Sale);
                    string documentName = this.GetSaleProductDocumentName(saleProduct);
                    // If no document is found under that name, nothing is archived.
                    DataObjects.DOCloudDocument cloudDocument = this.BRAObject.DownloadDocument(directoryReference, documentName);
                    if (cloudDocument != null)
                    {
                        string archivedDocumentName = string.Format(baa.bjd.aGb(), this.BREObject.GetCurrentDateTime(), documentName);
                        string newDocDesc = cloudDocument.FileDesc;
                        // The description is reformatted only when it does not already start with
                        // the text from baa.bjd.aGC(). Otherwise it is kept as it is.
                        if (!cloudDocument.FileDesc.StartsWith(baa.bjd.aGC()))
                            newDocDesc = string.Format(baa.bjd.aGc(), cloudDocument.FileDesc);
                        // The original is deleted before the copy is uploaded. An exception from
                        // either call falls into the catch below and is rethrown.
                        this.BRAObject.DeleteDocument(directoryReference, documentName);
                        this.BRAObject.UploadDocument(directoryReference, archivedDocumentName, cloudDocument.FileContent, cloudDocument.FileCategory, newDocDesc);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure after validation is recorded as an InterfaceFailed event, with the
                // exception message, product caption, status description and the description of
                // whatever order exists (possibly null).
                string productOrderStatus = this.GetProductOrderDescription(order);
                this.BREObject.SaveSystemEvent(DataObjects.SystemEventType.InterfaceFailed, DataObjects.SystemEventCategory.DealerzoneGetQuotes, sale.SaleNo.ToString(), string.Format(baa.bjd.aGD(), sale.SaleNo), string.Format(baa.bjd.aGd(), ex.Message, product.Caption, this.GetProductOrderStatusDescription(orderStatus), productOrderStatus));
                // A bare rethrow keeps the original exception and stack trace for the caller,
                // after the failure has been logged.
                throw;
            }
            // Returns null unless one of the warranty, contract or quote paths assigned a quote.
            return dtiProductQuote;
        }

        /// <summary>Registers the sale products.</summary>
        /// <param name="saleProducts">A DOBaseCollection containing DOSaleProduct.</param>
        /// <param name="workflowAction">The workflow action.</param>
        public DataObjects.DTI.DTIProductQuote RegisterSaleProducts(
          GarveRo.Core.DataObjects.DOBaseCollection saleProducts,
          DataObjects.WorkflowAction workflowAction)
        {
            // The sale is taken from the first product that carries one, so the collection must
            // contain one. With none, primaryProduct is null and the next line throws.
            DataObjects.DOSaleProduct primaryProduct = saleProducts.GetFirstItem<DataObjects.DOSaleProduct>((Func<DataObjects.DOSaleProduct, bool>)(_ => _.Sale != null));
            DataObjects.DOSale sale = primaryProduct.Sale;
            // The first GAP-family product in the collection, if any, decides which sale vehicle
            // is used. Each item's Product must be set, because this predicate reads it.
            DataObjects.DOSaleProduct saleProductGap = saleProducts.GetFirstItem<DataObjects.DOSaleProduct>((Func<DataObjects.DOSaleProduct, bool>)(_ => _.Product.ProductRefEnum == DataObjects.ProductRefEnum.DrivewiseGap || _.Product.ProductRefEnum == DataObjects.ProductRefEnum.ClassicGap || _.Product.ProductRefEnum == DataObjects.ProductRefEnum.PlatinumGap || _.Product.ProductRefEnum == DataObjects.ProductRefEnum.DrivewiseGapNz || _.Product.ProductRefEnum == DataObjects.ProductRefEnum.PortfolioCreditGap));
            DataObjects.DOSaleVehicle doSaleVehicle = (DataObjects.DOSaleVehicle)null;
            // With no GAP product, the vehicle stays null.
            if (saleProductGap != null)
                doSaleVehicle = sale.SaleVehicles.GetFirstItem<DataObjects.DOSaleVehicle>((Func<DataObjects.DOSaleVehicle, bool>)(_ => _.SaleVehicleId == saleProductGap.SaleVehicleId));
            DataObjects.DOVehicle doVehicle = doSaleVehicle == null ? (DataObjects.DOVehicle)null : doSaleVehicle.Vehicle;
            // The whole collection is passed on with the resolved sale, the action and a vehicle
            // that may be null. The quote returned is whatever IssueProductOrder returns.
            return this.IssueProductOrder(saleProducts, sale, doVehicle, workflowAction);
        }
    }
}
