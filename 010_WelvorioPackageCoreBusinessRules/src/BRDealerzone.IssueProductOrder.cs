/*
 * Turns a sale's products into provider product orders for one workflow action and runs the
 * provider calls that follow. IssueProductOrder checks each sale product, then builds and fills
 * one order per product according to its product family. It then logs a status event. For Bind it
 * runs a batch quote confirmation, followed by a batch policy confirmation when no referral came
 * back. For Cancel it runs a batch policy confirmation and renames the sale's stored documents.
 * Helpers write returned policy numbers, quote numbers and MVI pricing back onto the sale
 * products, turn referrals and declines into messages or ValidationExceptions, and flatten an
 * order into text for the system event log.
 */
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using System;
using System.Collections.Generic;
using System.Linq;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
using ProductOrderDocumentType = Welvorio.Package.Core.DataObjects.ProductOrderDocumentType;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRDealerzone : BRBase
    {
        /// <summary>
        /// Returns a quote that carries a referral or general message, or null when nothing was
        /// raised. Submit always yields null, because only the Authorize branch and the Bind stage
        /// create a quote. A product whose reference matches none of the four families below adds
        /// no order and raises no error.
        /// </summary>
        private DTIProductQuote IssueProductOrder(DOBaseCollection saleProducts, DOSale sale, DOVehicle vehicle, WorkflowAction workflowAction)
        {
            // Stays null unless a warranty product under Authorize or the Bind stage creates it.
            // With several warranty products under Authorize, each one replaces the quote, so the
            // last one processed is returned.
            DTIProductQuote productQuote = null;

            List<DOProductOrder> productOrders = new List<DOProductOrder>();
            // Resolved once for the whole call, because every product shares the same workflow
            // action. None means the action has no order status and fails validation below.
            ProductOrderStatus productOrderStatus = GetProductOrderStatus(workflowAction);

            foreach (DOSaleProduct saleProduct in saleProducts)
            {
                DOProduct product = saleProduct.Product;
                // The provider order type decides which order the service creates. None marks a
                // product the provider cannot order, and it fails validation.
                ProviderProductOrderTypes productOrderTypeEnum = GetProviderProductOrderType(product.ProductRefEnum);

                // Messages are joined so one exception reports every failed check. For example, an
                // unsupported product on a sale with no customer gives both texts. The sale checks
                // repeat for each product, so the first product that fails decides the message. An
                // empty collection skips validation entirely and still logs a status event.
                string validationMessage = string.Empty;
                if (productOrderTypeEnum == ProviderProductOrderTypes.None)
                {
                    validationMessage += Strings.UnsupportedProduct;
                }
                if (productOrderStatus == ProductOrderStatus.None)
                {
                    validationMessage += Strings.UnsupportedWorkflowAction;
                }
                if (sale.PrimaryCustomer == null)
                {
                    validationMessage += Strings.SaleCustomerNotSet;
                }
                if (sale.PrimarySaleVehicle == null)
                {
                    validationMessage += Strings.SaleVehicleNotSet;
                }
                if (validationMessage.Length > 0)
                {
                    // Thrown outside the try block, so validation failures are not logged as
                    // system events. Orders already built for earlier products are dropped along
                    // with the call.
                    throw new ValidationException(validationMessage);
                }

                // Declared outside the try so the catch can describe whatever was built before a
                // failure. It is still null if CreateProductOrder itself threw, and
                // GetProductOrderDescription returns an empty string for null.
                DOProductOrder productOrder = null;

                try
                {
                    // Insurance products are filled from the vehicle argument. The options and
                    // finance families below use the sale's primary sale vehicle instead.
                    if (product.ProductRefEnum == ProductRefEnum.InsurancePACC
                        || product.ProductRefEnum == ProductRefEnum.InsuranceHire
                        || product.ProductRefEnum == ProductRefEnum.InsuranceConsumer
                        || product.ProductRefEnum == ProductRefEnum.InsuranceCommercial
                        || product.ProductRefEnum == ProductRefEnum.InsuranceSA)
                    {
                        // Every family creates its order from the provider type and fills it
                        // through PopulateProductOrder with the shared status before any
                        // branch-specific fields are set.
                        productOrder = Service.CreateProductOrder(productOrderTypeEnum);
                        PopulateProductOrder(productOrder, sale, vehicle, product, saleProduct, productOrderStatus);

                        // Submit and Bind share the same preparation here. The provider is called
                        // only after the loop, and only for Bind.
                        if (workflowAction == WorkflowAction.Submit || workflowAction == WorkflowAction.Bind)
                        {
                            //always set joint cover type to individual for insurance products.
                            productOrder.JointCoverType = ProductOrderJointCoverType.Individual;

                            // Runs after population and after the cover-type override, so it sees
                            // the final order. Any exception it raises goes through the catch
                            // below, which logs the order before rethrowing.
                            ValidateGapMakeModelVariantExcess(productOrder);
                            productOrders.Add(productOrder);
                        }
                        else if (workflowAction == WorkflowAction.Cancel)
                        {
                            // The reason is copied from the sale product and the current time is
                            // stamped on, so the batch call after the loop sends both with the
                            // order. The first non-blank reason is also quoted in the status
                            // event.
                            productOrder.CancellationReason = saleProduct.CancellationReason;
                            productOrder.CancelledDate = this.BREObject.GetCurrentDateTime();
                            productOrders.Add(productOrder);
                        }
                        else
                        {
                            // Any other mapped action still collects the order, so it appears in
                            // the status event description even though no provider call follows.
                            productOrders.Add(productOrder);
                        }
                    }
                    else if (product.ProductRefEnum == ProductRefEnum.OptionsMultimediaSeat
                             || product.ProductRefEnum == ProductRefEnum.OptionsPaintSealant
                             || product.ProductRefEnum == ProductRefEnum.OptionsPaymentProtNCB
                             || product.ProductRefEnum == ProductRefEnum.OptionsTyre
                             || product.ProductRefEnum == ProductRefEnum.OptionsWinscreenWindscreen
                             || product.ProductRefEnum == ProductRefEnum.ExtWarrLong
                             || product.ProductRefEnum == ProductRefEnum.ExtWarrMedium
                             || product.ProductRefEnum == ProductRefEnum.ExtWarrPremium
                             || product.ProductRefEnum == ProductRefEnum.ExtWarrShort
                             || product.ProductRefEnum == ProductRefEnum.ExtWarrStandard)
                    {
                        productOrder = Service.CreateProductOrder(productOrderTypeEnum);
                        // Options and extended warranty products take the sale's primary sale
                        // vehicle rather than the vehicle argument.
                        PopulateProductOrder(productOrder, sale, sale.PrimarySaleVehicle, product, saleProduct, productOrderStatus);

                        if (workflowAction == WorkflowAction.Submit || workflowAction == WorkflowAction.Bind)
                        {
                            productOrders.Add(productOrder);
                        }
                        else if (workflowAction == WorkflowAction.Cancel)
                        {
                            productOrder.CancellationReason = saleProduct.CancellationReason;
                            productOrder.CancelledDate = this.BREObject.GetCurrentDateTime();
                            productOrders.Add(productOrder);
                        }
                        else
                        {
                            productOrders.Add(productOrder);
                        }
                    }
                    else if (product.ProductRefEnum == ProductRefEnum.FinLoanStandard
                             || product.ProductRefEnum == ProductRefEnum.FinLoanClean
                             || product.ProductRefEnum == ProductRefEnum.FinLoanBalloon
                             || product.ProductRefEnum == ProductRefEnum.FinLoanBalloonSpecial
                             || product.ProductRefEnum == ProductRefEnum.FinLoanBalloonHarley)
                    {
                        productOrder = Service.CreateProductOrder(productOrderTypeEnum);
                        PopulateProductOrder(productOrder, sale, sale.PrimarySaleVehicle, product, saleProduct, productOrderStatus);

                        if (workflowAction == WorkflowAction.Submit || workflowAction == WorkflowAction.Bind)
                        {
                            // The policy term count is copied from the sale's finance term count,
                            // so the loan order runs for the same number of periods as the
                            // finance.
                            productOrder.PolicyTermCount = sale.SaleFinance.FinTermCount;
                            productOrder.JointCoverType = ProductOrderJointCoverType.Individual;
                            // A payment type already filled in by PopulateProductOrder is kept.
                            // Financed is only the default when none was set.
                            if (productOrder.PaymentType == ProductOrderPaymentTypes.None)
                            {
                                productOrder.PaymentType = ProductOrderPaymentTypes.Financed;
                            }
                            productOrders.Add(productOrder);
                        }
                        else if (workflowAction == WorkflowAction.Cancel)
                        {
                            productOrder.CancellationReason = saleProduct.CancellationReason;
                            productOrder.CancelledDate = this.BREObject.GetCurrentDateTime();
                            productOrders.Add(productOrder);
                        }
                        else
                        {
                            productOrders.Add(productOrder);
                        }
                    }
                    else if (product.ProductRefEnum == ProductRefEnum.WarrantyBumper
                             || product.ProductRefEnum == ProductRefEnum.WarrantyEngine)
                    {
                        // Bumper and engine warranties are the only family that calls the provider
                        // inside the loop, and only under Authorize.
                        productOrder = Service.CreateProductOrder(productOrderTypeEnum);
                        PopulateProductOrder(productOrder, sale, vehicle, product, saleProduct, productOrderStatus);

                        if (workflowAction == WorkflowAction.Submit || workflowAction == WorkflowAction.Bind)
                        {
                            productOrders.Add(productOrder);
                        }
                        else if (workflowAction == WorkflowAction.Authorize)
                        {
                            // Confirms this single order. Unlike the Bind path, a referral is not
                            // thrown here; it travels back to the caller on the returned quote.
                            DOProductOrderQuoteConfirmationResult result = Service.ProductOrderQuoteConfirm(productOrder);
                            // A new quote with an empty MVI section is made for each warranty
                            // product, replacing any earlier one.
                            productQuote = new DTIProductQuote {MviQuote = new DTIProductQuoteMvi()};
                            // Referral fields are copied only when a referred reason is present,
                            // so an unreferred confirmation returns a quote with no messages.
                            SetProductQuoteReferral(productQuote, result.Referral);

                            // A confirmation with no referral keeps the contract reference as it is.
                            saleProduct.InsContractRef = result.Referral?.PolicyId.ToString() ?? saleProduct.InsContractRef;
                            // The sale product is marked under review whether or not the provider
                            // referred it.
                            saleProduct.WorkflowStatusEnum = WorkflowStatus.UnderReview;
                            productOrders.Add(productOrder);
                        }
                        else if (workflowAction == WorkflowAction.Cancel)
                        {
                            productOrder.CancellationReason = saleProduct.CancellationReason;
                            productOrder.CancelledDate = this.BREObject.GetCurrentDateTime();
                            productOrders.Add(productOrder);
                        }
                        else
                        {
                            productOrders.Add(productOrder);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error event records the message, the product caption, the target status
                    // and whatever order was built. The original exception is then rethrown
                    // unchanged.
                    this.BREObject.SaveSystemEvent(SystemEventType.EventError,
                                                        SystemEventCategory.DataAccessService,
                                                        sale.SaleNo.ToString(),
                                                        string.Format(Strings.SystemEventError, sale.SaleNo),
                                                        string.Format(Strings.SystemEventErrorDescription1, ex.Message, product.Caption, GetProductOrderStatusDescription(productOrderStatus), GetProductOrderDescription(productOrder)));
                    throw;
                }
            }

            // The descriptions of every collected order are joined for the status event. Only the
            // first non-blank cancellation reason is kept: orders with reasons "", "Sold" and
            // "Damaged" give "Sold".
            string orderDescription = string.Empty;
            string cancellationReason = string.Empty;
            foreach (DOProductOrder productOrder in productOrders)
            {
                orderDescription += GetProductOrderDescription(productOrder);
                if (!string.IsNullOrWhiteSpace(productOrder.CancellationReason) && string.IsNullOrWhiteSpace(cancellationReason))
                {
                    cancellationReason = productOrder.CancellationReason;
                }
            }

            try
            {
                // Logged before any batch provider call, so the status event is written even when
                // the confirmation that follows fails. The cancellation reason text is added only
                // when the status is OrderCancelled.
                this.BREObject.SaveSystemEvent(SystemEventType.EventStatus,
                                                    SystemEventCategory.DataAccessService,
                                                    sale.SaleNo.ToString(),
                                                    string.Format(Strings.SystemEventStatus, sale.SaleNo),
                                                    string.Format(Strings.SystemEventStatus2, BuildInsuranceProductDescription(saleProducts), GetProductOrderStatusDescription(productOrderStatus), productOrderStatus == ProductOrderStatus.OrderCancelled ? Strings.SaleCancellationReason + cancellationReason : string.Empty, orderDescription));

                // Bind first confirms the quote for all orders in one batch. It confirms the
                // policy only when that quote came back without a referred reason.
                if (workflowAction == WorkflowAction.Bind)
                {
                    // The same array goes to both batch calls and later to SaveInsurerSoldPremium,
                    // so all three see the same orders in the same sequence.
                    DOProductOrder[] productOrderArray = productOrders.ToArray();
                    DOProductOrderQuoteConfirmationResult productQuoteConfirmResult = Service.ProductOrderQuoteConfirmBatch(productOrderArray);
                    // A referral with a reason becomes a general message on a quote. A non-null
                    // result here therefore means the bind stopped at the referral.
                    productQuote = GetProductQuote(productQuoteConfirmResult, productQuote);

                    if (productQuote == null)
                    {
                        // Steps run in a fixed order. Policy numbers are saved to the sale
                        // products before ValidatePolicyResult throws on a decline, so a declined
                        // result that carries a number still writes it. Premium saving and
                        // document adding happen only for results that were not declined.
                        DOProductOrderPolicyResult productOrderPolicyConfirmResult = Service.ProductOrderPolicyConfirmBatch(productOrderArray);
                        SetInsurerPolicyNumber(saleProducts, productOrderPolicyConfirmResult);
                        ValidatePolicyResult(productOrderPolicyConfirmResult);
                        productQuote = GetBindProductQuote(productOrderPolicyConfirmResult, productQuote);
                        SaveInsurerSoldPremium(productOrderPolicyConfirmResult, saleProducts, productOrderArray);
                        // Reached only after a policy confirmation that was not declined.
                        AddDocuments(saleProducts, DocumentCategory.SaleConsumerOther, productOrderPolicyConfirmResult);
                    }
                    else
                    {
                        // On a referral, the referral's policy id is stored as the contract
                        // reference in place of a policy number.
                        SetInsurerQuoteNumber(saleProducts, productQuoteConfirmResult);
                    }

                    // Every sale product is marked under review after Bind, whether the result was
                    // a referral or a confirmed policy.
                    foreach (DOSaleProduct saleProduct in saleProducts)
                    {
                        saleProduct.WorkflowStatusEnum = WorkflowStatus.UnderReview;
                    }
                }
                else if (workflowAction == WorkflowAction.Cancel)
                {
                    // Cancellation goes through the same batch policy-confirm call as binding. The
                    // orders carry the cancellation reason, the cancelled date and the cancelled
                    // status that PopulateProductOrder sets.
                    DOProductOrderPolicyResult productOrderCancelResult = Service.ProductOrderPolicyConfirmBatch(productOrders.ToArray());

                    // After the cancel call, the sale's stored documents are renamed. Undefined is
                    // handled first, then each other document type, so every enum value is visited
                    // exactly once.
                    string sharePointDirectory = BRAObject.GetDirectoryReference(sale);
                    RemoveAllSaleProductsDocumentOfType(saleProducts, sharePointDirectory, ProductOrderDocumentType.Undefined);
                    // Because the enum values are enumerated, a newly added document type is
                    // included in the renaming without changes to this loop.
                    IEnumerable<ProductOrderDocumentType> productOrderDocumentTypes = Enum.GetValues(typeof(ProductOrderDocumentType)).Cast<ProductOrderDocumentType>().Where(i => i != ProductOrderDocumentType.Undefined);
                    foreach (ProductOrderDocumentType productOrderDocumentType in productOrderDocumentTypes)
                    {
                        RemoveAllSaleProductsDocumentOfType(saleProducts, sharePointDirectory, productOrderDocumentType);
                    }
                }
            }
            catch (Exception ex)
            {
                // This error event lists all sale products and all built orders rather than one,
                // because the failure happened in the batch stage.
                this.BREObject.SaveSystemEvent(SystemEventType.EventError,
                                                    SystemEventCategory.DataAccessService,
                                                    sale.SaleNo.ToString(),
                                                    string.Format(Strings.SystemEventError, sale.SaleNo),
                                                    string.Format(Strings.SystemEventErrorDescription1, ex.Message, BuildInsuranceProductDescription(saleProducts), GetProductOrderStatusDescription(productOrderStatus), orderDescription));
                throw;
            }

            return productQuote;
        }

        /// <summary>
        /// Renames one stored document: it downloads the document, deletes the original and uploads
        /// the same content under a new name built from the current time and the old name. When no
        /// document exists under that name, nothing happens.
        /// </summary>
        private void RemoveAllSaleProductsDocumentOfType(DOBaseCollection saleProducts, string sharePointDirectory, ProductOrderDocumentType productOrderDocumentType)
        {
            string documentName = GetSaleProductsDocumentName(saleProducts, productOrderDocumentType);

            // The name is derived from the sale products and the document type. A null download
            // means there is nothing to rename for that type.
            DOCloudDocument document = BRAObject.DownloadDocument(sharePointDirectory, documentName);
            if (document != null)
            {
                // A description that already starts with SaleInsuranceSpecificationDescription is
                // kept as is. Any other description is wrapped with
                // SaleInsuranceSpecificationDescription2.
                string removeDocumentName = string.Format(Strings.SaleInsuranceSpecification, this.BREObject.GetCurrentDateTime(), documentName);
                string removeDocumentDescription = document.FileDesc;
                if (!document.FileDesc.StartsWith(Strings.SaleInsuranceSpecificationDescription))
                {
                    removeDocumentDescription = string.Format(Strings.SaleInsuranceSpecificationDescription2, document.FileDesc);
                }
                // The downloaded copy's content, category and description are reused for the
                // upload, so only the name changes and the description may gain a prefix.
                BRAObject.DeleteDocument(sharePointDirectory, documentName);
                document = BRAObject.UploadDocument(sharePointDirectory, removeDocumentName, document.FileContent, document.FileCategory, removeDocumentDescription);
            }
        }

        /// <summary>
        /// Writes MVI pricing from a policy result that was not declined onto the first PORS sale
        /// product that has MVI fields. With direct debit or credit card, the sale and purchase
        /// amounts are zeroed and Retail minus Wholesale is booked as commission: retail 1200 and
        /// wholesale 900 give 300. With any other method, the wholesale price becomes the purchase
        /// amount, but only when it is positive and no purchase amount was set yet.
        /// </summary>
        private void SaveInsurerSoldPremium(DOProductOrderPolicyResult productOrderPolicyConfirmResult, DOBaseCollection saleProducts, DOProductOrder[] productOrderArray)
        {
            // Nothing is written when the result is declined or carries no MVI pricing.
            if (!productOrderPolicyConfirmResult.IsDeclined && productOrderPolicyConfirmResult.MviPricing != null)
            {
                DOSaleProduct mviSaleProduct = saleProducts.GetFirstItem<DOSaleProduct>(i => i.Product.ProductRefEnum == ProductRefEnum.PORS && i.MviFields != null);
                if (mviSaleProduct != null && mviSaleProduct.MviFields != null)
                {
                    // The payment method is read from the first order that carries an MVI section,
                    // not from an order matched to this sale product.
                    DOProductOrder productOrder = productOrderArray.FirstOrDefault(i => i.Mvi != null);
                    if (productOrder.Mvi != null)
                    {
                        if (productOrder.Mvi.PaymentMethod == ProductOrderMviPaymentMethod.DirectDebit || productOrder.Mvi.PaymentMethod == ProductOrderMviPaymentMethod.CreditCard)
                        {
                            mviSaleProduct.SaleAmount = 0;
                            mviSaleProduct.PurAmount = 0;

                            mviSaleProduct.SaleComAmount = productOrderPolicyConfirmResult.MviPricing.Retail - productOrderPolicyConfirmResult.MviPricing.Wholesale;
                            mviSaleProduct.SaleComTaxStatusEnum = TaxStatusEnum.IncExcl;
                            // Tax is recalculated from the new commission with the IncExcl status,
                            // and the product's tax rate and current tax amount are passed into
                            // CalculateTax.
                            mviSaleProduct.SaleComTaxAmount = this.BREObject.CalculateTax(mviSaleProduct.SaleComTaxStatusEnum, mviSaleProduct.SaleComAmount, mviSaleProduct.SaleComTaxRate, mviSaleProduct.SaleComTaxAmount);
                        }
                        else
                        {
                            // A purchase amount that was already entered is never overwritten, and
                            // a zero wholesale price leaves it unset.
                            if (productOrderPolicyConfirmResult.MviPricing.Wholesale > 0 && mviSaleProduct.PurAmount == 0)
                            {
                                mviSaleProduct.PurAmount = productOrderPolicyConfirmResult.MviPricing.Wholesale;
                                mviSaleProduct.PurTaxStatusEnum = TaxStatusEnum.IncExcl;
                                mviSaleProduct.PurTaxAmount = this.BREObject.CalculateTax(mviSaleProduct.PurTaxStatusEnum, mviSaleProduct.PurAmount, mviSaleProduct.PurTaxRate, mviSaleProduct.PurTaxAmount);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes and saves the policy number only when it differs from the current contract
        /// reference, so an unchanged value causes no save. A blank number is written as it is.
        /// </summary>
        private void SetInsurerPolicyNumber(DOSaleProduct saleProduct, DOProductOrderPolicyResult productOrderPolicyConfirmResult)
        {
            if (saleProduct.InsContractRef != productOrderPolicyConfirmResult.PolicyNumber)
            {
                saleProduct.InsContractRef = productOrderPolicyConfirmResult.PolicyNumber;
                BRTObject.SaveSaleProduct(null, saleProduct);
            }
        }

        /// <summary>
        /// Every sale product receives the same policy number from the batch result. A blank number
        /// leaves all contract references untouched, and references that already match are not
        /// saved again.
        /// </summary>
        private void SetInsurerPolicyNumber(DOBaseCollection saleProducts, DOProductOrderPolicyResult productOrderPolicyConfirmResult)
        {
            foreach (DOSaleProduct saleProduct in saleProducts)
            {
                if (!string.IsNullOrWhiteSpace(productOrderPolicyConfirmResult.PolicyNumber) && saleProduct.InsContractRef != productOrderPolicyConfirmResult.PolicyNumber)
                {
                    saleProduct.InsContractRef = productOrderPolicyConfirmResult.PolicyNumber;
                    BRTObject.SaveSaleProduct(null, saleProduct);
                }
            }
        }

        /// <summary>
        /// Stores the referral's policy id as the contract reference on every sale product, but
        /// only when a referral exists with a positive id. Id 4711 is written as "4711", and
        /// products that already hold it are not saved again.
        /// </summary>
        private void SetInsurerQuoteNumber(DOBaseCollection saleProducts, DOProductOrderQuoteConfirmationResult productOrderPolicyConfirmResult)
        {
            if (productOrderPolicyConfirmResult.Referral != null && productOrderPolicyConfirmResult.Referral.PolicyId > 0)
            {
                foreach (DOSaleProduct saleProduct in saleProducts)
                {
                    if (saleProduct.InsContractRef != productOrderPolicyConfirmResult.Referral.PolicyId.ToString())
                    {
                        saleProduct.InsContractRef = productOrderPolicyConfirmResult.Referral.PolicyId.ToString();
                        BRTObject.SaveSaleProduct(null, saleProduct);
                    }
                }
            }
        }

        /// <summary>
        /// Copies a referral onto the quote only when it has a non-blank referred reason; the
        /// null-conditional access makes a null referral a no-op. The policy id is set only when it
        /// is non-zero, so otherwise the quote's referral id keeps its earlier value.
        /// </summary>
        private static void SetProductQuoteReferral(DTIProductQuote productQuote, DOProductOrderQuotePolicyReferral referral)
        {
            if (!string.IsNullOrWhiteSpace(referral?.ReferredReason))
            {
                productQuote.ReferredReason = referral.ReferredReason;
                productQuote.ReferredMessage = referral.Contact;
                if (referral.PolicyId != 0)
                {
                    productQuote.ReferralPolicyId = referral.PolicyId.ToString();
                }
            }
        }

        /// <summary>
        /// Builds a plain-text dump of the order for system event logs, with one labelled field per
        /// line ended by a carriage return and a blank line between groups. The insured party and
        /// nominee blocks appear only when present, and a null order gives an empty string.
        /// </summary>
        private string GetProductOrderDescription(DOProductOrder productOrder)
        {
            string description = string.Empty;

            if (productOrder != null)
            {
                description += string.Format("ProductOrderId: {0}\r", productOrder.SaleId);
                description += string.Format("SaleDate: {0}\r", productOrder.SaleDate);
                description += "\r";
                description += string.Format("DealershipShortCode: {0}\r", productOrder.DealershipShortCode);
                description += string.Format("SalespersonName: {0}\r", productOrder.SalespersonName);
                description += string.Format("SalespersonEmail: {0}\r", productOrder.SalespersonEmail);
                description += "\r";
                description += string.Format("CustomerType: {0}\r", productOrder.CustomerType);
                description += string.Format("CompanyName: {0}\r", productOrder.CompanyName);
                description += "\r";
                description += string.Format("CustomerSalutation: {0}\r", productOrder.CustomerSalutation);
                description += string.Format("CustomerFirstName: {0}\r", productOrder.CustomerFirstName);
                description += string.Format("CustomerName: {0}\r", productOrder.CustomerName);
                description += string.Format("CustomerBirthDate: {0}\r", productOrder.CustomerBirthDate);
                description += string.Format("CustomerDriverLicenceNo: {0}\r", productOrder.CustomerDriverLicenceNo);
                description += string.Format("CustomerDriverLicenceVersion: {0}\r", productOrder.CustomerDriverLicenceVersion);
                description += string.Format("CustomerGender: {0}\r", productOrder.CustomerGender);
                description += "\r";

                if (productOrder.InsuredParty1 != null)
                {
                    description += string.Format("InsuredParty1Salutation: {0}\r", productOrder.InsuredParty1.Salutation);
                    description += string.Format("InsuredParty1FirstName: {0}\r", productOrder.InsuredParty1.FirstName);
                    description += string.Format("InsuredParty1Surname: {0}\r", productOrder.InsuredParty1.LastName);
                    description += string.Format("InsuredParty1BirthDate: {0}\r", productOrder.InsuredParty1.BirthDate);
                    description += string.Format("InsuredParty1Occupation: {0}\r", productOrder.InsuredParty1.Occupation);
                    description += string.Format("InsuredParty1CoverTypeCode: {0}\r", productOrder.InsuredParty1.CoverTypeCode);
                    description += string.Format("InsuredParty1Email: {0}\r", productOrder.InsuredParty1.EmailAddress);
                    description += "\r";
                }

                if (productOrder.Nominee != null)
                {
                    description += string.Format("NomineeFirstName: {0}\r", productOrder.Nominee.FirstName);
                    description += string.Format("NomineeLastName: {0}\r", productOrder.Nominee.LastName);
                    description += string.Format("NomineeAddressLine1: {0}\r", productOrder.Nominee.AddressLine1);
                    description += string.Format("NomineeSuburb: {0}\r", productOrder.Nominee.Suburb);
                    description += string.Format("NomineeCity: {0}\r", productOrder.Nominee.City);
                    description += string.Format("NomineePhone: {0}\r", productOrder.Nominee.Phone1);
                    description += "\r";
                }

                description += string.Format("CustomerRidingExperience: {0}\r", productOrder.CustomerRidingExperience);
                description += string.Format("CustomerIncidents1Year: {0}\r", productOrder.CustomerIncidents1Year);
                description += string.Format("CustomerIncidents5Years: {0}\r", productOrder.CustomerIncidents5Years);
                description += "\r";

                description += string.Format("CustomerPhysAddress: {0}\r", productOrder.CustomerPhysicalAddressLine1);
                description += string.Format("CustomerPhysAddress2: {0}\r", productOrder.CustomerPhysicalAddressLine2);
                description += string.Format("CustomerPhysSuburb: {0}\r", productOrder.CustomerPhysicalAddressSuburb);
                description += string.Format("CustomerPhysCity: {0}\r", productOrder.CustomerPhysicalAddressCity);
                description += string.Format("CustomerPhysPostCode: {0}\r", productOrder.CustomerPhysicalAddressPostCode);
                description += string.Format("CustomerPhysCountry: {0}\r", productOrder.CustomerPhysicalAddressCountry);
                description += "\r";

                description += string.Format("CustomerPostAddress: {0}\r", productOrder.CustomerPostalAddressLine1);
                description += string.Format("CustomerPostAddress2: {0}\r", productOrder.CustomerPostalAddressLine2);
                description += string.Format("CustomerPostSuburb: {0}\r", productOrder.CustomerPostalAddressSuburb);
                description += string.Format("CustomerPostCity: {0}\r", productOrder.CustomerPostalAddressCity);
                description += string.Format("CustomerPostPostCode: {0}\r", productOrder.CustomerPostalAddressPostCode);
                description += string.Format("CustomerPostCountry: {0}\r", productOrder.CustomerPostalAddressCountry);
                description += "\r";

                description += string.Format("CustomerHomePhone: {0}\r", productOrder.CustomerPhoneHome);
                description += string.Format("CustomerWorkPhone: {0}\r", productOrder.CustomerPhoneWork);
                description += string.Format("CustomerMobilePhone: {0}\r", productOrder.CustomerPhoneMobile);
                description += string.Format("CustomerFax: {0}\r", productOrder.CustomerFax);
                description += string.Format("CustomerEmail: {0}\r", productOrder.CustomerEmail);
                description += "\r";
                description += string.Format("FinanceCompany: {0}\r", productOrder.FinanceCompany);
                description += string.Format("FinanceReference: {0}\r", productOrder.FinanceReference);
                description += string.Format("FinanceStartDate: {0}\r", productOrder.FinanceStartDate);
                description += string.Format("FinanceTermCount: {0}\r", productOrder.FinanceTermCount);
                description += string.Format("FinanceTermPeriod: {0}\r", productOrder.FinanceTermPeriod);
                description += string.Format("FinanceInterestRate: {0}\r", productOrder.FinanceInterestRate);
                description += string.Format("FinanceAmount: {0}\r", productOrder.FinanceAmount);
                description += string.Format("FinanceInstalmentPerMonth: {0}\r", productOrder.FinanceInstalmentPerMonth);
                description += string.Format("FinanceBalancePayable: {0}\r", productOrder.FinanceBalancePayable);
                description += string.Format("VehicleInsurer: {0}\r", productOrder.VehicleInsurer);
                description += "\r";

                description += string.Format("VehicleId: {0}\r", productOrder.VehicleId);
                description += string.Format("VehicleYear: {0}\r", productOrder.VehicleYear);
                description += string.Format("VehicleMake: {0}\r", productOrder.VehicleMake);
                description += string.Format("VehicleModel: {0}\r", productOrder.VehicleModel);
                description += string.Format("VehicleVariant: {0}\r", productOrder.VehicleVariant);
                description += string.Format("VehicleRegistrationNo: {0}\r", productOrder.VehicleRegistrationNo);
                description += string.Format("VehicleVin: {0}\r", productOrder.VehicleVin);
                description += string.Format("VehicleChassisNo: {0}\r", productOrder.VehicleChassisNo);
                description += string.Format("VehicleBodyStyle: {0}\r", productOrder.VehicleBodyStyle);
                description += string.Format("VehicleOdometerReading: {0}\r", productOrder.VehicleOdometerReading);
                description += string.Format("VehicleOdometerReadingUnit: {0}\r", productOrder.VehicleOdometerReadingUnit);
                description += string.Format("VehicleEngineType: {0}\r", productOrder.VehicleEngineType);
                description += string.Format("VehicleFuelType1: {0}\r", productOrder.VehicleFuelType1);
                description += string.Format("VehicleFuelType2: {0}\r", productOrder.VehicleFuelType2);
                description += string.Format("VehicleEngineSize: {0}\r", productOrder.VehicleEngineSize);
                description += string.Format("VehicleEngineSizeUnit: {0}\r", productOrder.VehicleEngineSizeUnit);
                description += string.Format("VehicleEngineConfiguration: {0}\r", productOrder.VehicleEngineConfiguration);
                description += string.Format("VehicleDriveSystem: {0}\r", productOrder.VehicleDriveSystem);
                description += string.Format("VehicleTurbo: {0}\r", productOrder.VehicleTurbo);
                description += string.Format("VehicleOriginType: {0}\r", productOrder.VehicleOriginType);
                description += string.Format("VehicleClass: {0}\r", productOrder.VehicleClass);
                description += string.Format("VehicleColorExterior1: {0}\r", productOrder.VehicleColorExterior1);
                description += "\r";
                description += string.Format("VehicleHasModifications: {0}\r", productOrder.VehicleHasModifications);
                description += string.Format("ModificationsValue: {0}\r", productOrder.ModificationsValue);
                description += string.Format("ModificationsDescription: {0}\r", productOrder.ModificationsDescription);
                description += string.Format("VehicleHasCertifiedSuspension: {0}\r", productOrder.VehicleHasCertifiedSuspension);
                description += string.Format("VehicleHasExternalVentedAfterMarketAirFilterPod: {0}\r", productOrder.VehicleHasExternalVentedAfterMarketAirFilterPod);
                description += string.Format("VehicleHasIntercoolerUpgrade: {0}\r", productOrder.VehicleHasIntercoolerUpgrade);
                description += string.Format("VehicleHasPerformanceEnhancingComputerOrChipUpgrade: {0}\r", productOrder.VehicleHasPerformanceEnhancingComputerOrChipUpgrade);
                description += string.Format("VehicleHasBlowoffValve: {0}\r", productOrder.VehicleHasBlowoffValve);
                description += string.Format("VehicleHasExhaustModsSensorsIntact: {0}\r", productOrder.VehicleHasExhaustModsSensorsIntact);
                description += "\r";

                description += string.Format("SumInsured: {0}\r", productOrder.SumInsured);
                description += string.Format("SaleAmount: {0}\r", productOrder.SaleAmount);

                description += "\r";
                description += string.Format("PolicyTermCount: {0}\r", productOrder.PolicyTermCount);
                description += string.Format("PolicyTermPeriod: {0}\r", productOrder.PolicyTermPeriod);
                description += string.Format("ProductOption: {0}\r", productOrder.ProductOption);
                description += string.Format("Excess: {0}\r", productOrder.Excess);
                description += string.Format("Premium: {0}\r", productOrder.Premium);
                description += string.Format("PremiumTaxAmount: {0}\r", productOrder.PremiumTaxAmount);
                description += string.Format("PremiumTaxStatus: {0}\r", productOrder.PremiumTaxStatus);
                description += string.Format("IsResponsibleLendingCodeComplied: {0}\r", productOrder.IsResponsibleLendingCodeComplied);
                description += string.Format("PaymentType: {0}\r", productOrder.PaymentType);
                description += string.Format("JointCoverType: {0}\r", productOrder.JointCoverType);
                description += string.Format("AgreedMonthlyBenefit: {0}\r", productOrder.AgreedMonthlyBenefit);
                description += string.Format("ProductStartDate: {0}\r", productOrder.ProductStartDate);
                description += string.Format("ProductOrderStatus: {0}\r", productOrder.ProductOrderStatus);
                description += "\r";
            }
            return description;
        }

        /// <summary>
        /// Throws when the quote request came back referred. The message is the contact text, a
        /// full stop if the contact lacks one, and the referred reason: contact "Call us" becomes
        /// "Call us." followed by the reason text.
        /// </summary>
        private void ValidateProductOrderQuoteRequestResult(DOProductOrderQuoteRequestResult productOrderResult)
        {
            if (productOrderResult.QuotePolicyReferral != null && !string.IsNullOrWhiteSpace(productOrderResult.QuotePolicyReferral.ReferredReason))
            {
                throw new ValidationException(productOrderResult.QuotePolicyReferral.Contact + (productOrderResult.QuotePolicyReferral.Contact.EndsWith(".") ? string.Empty : ".") + Strings.QuoteReferralReason + productOrderResult.QuotePolicyReferral.ReferredReason);
            }
        }

        /// <summary>
        /// Performs the same referral check for a quote confirmation, but puts the reason on a new
        /// line and appends a positive policy id after a blank line.
        /// </summary>
        private void ValidateProductOrderQuoteConfirmationResult(DOProductOrderQuoteConfirmationResult productOrderResult)
        {
            if (productOrderResult.Referral != null && !string.IsNullOrWhiteSpace(productOrderResult.Referral.ReferredReason))
            {
                string message = productOrderResult.Referral.Contact + (productOrderResult.Referral.Contact.EndsWith(".") ? string.Empty : ".") + Environment.NewLine + Strings.QuoteConfirmationReferralReason +
                                 productOrderResult.Referral.ReferredReason;

                if (productOrderResult.Referral.PolicyId > 0)
                {
                    message += string.Format("{0}{1}{2}", Environment.NewLine, Environment.NewLine, productOrderResult.Referral.PolicyId);
                }

                throw new ValidationException(message);
            }
        }

        /// <summary>
        /// Unlike the confirmation validator above, a referral does not throw here. Its message
        /// becomes the quote's GeneralMessage, and a quote is created when none was passed. Without
        /// a referred reason the passed quote is returned unchanged, so IssueProductOrder gets null
        /// and goes on to policy confirmation.
        /// </summary>
        private DTIProductQuote GetProductQuote(DOProductOrderQuoteConfirmationResult productOrderResult, DTIProductQuote productQuote)
        {
            if (productOrderResult.Referral != null && !string.IsNullOrWhiteSpace(productOrderResult.Referral.ReferredReason))
            {
                string message = productOrderResult.Referral.Contact + (productOrderResult.Referral.Contact.EndsWith(".") ? string.Empty : ".") + Environment.NewLine + Environment.NewLine +
                                 Strings.ActionReferredReason + productOrderResult.Referral.ReferredReason;

                if (productOrderResult.Referral.PolicyId > 0)
                {
                    message += string.Format("{0}{1}{2}", Environment.NewLine, Environment.NewLine, productOrderResult.Referral.PolicyId);
                }

                if (productQuote == null)
                {
                    productQuote = new DTIProductQuote();
                }
                productQuote.GeneralMessage = message;
            }

            return productQuote;
        }

        /// <summary>
        /// A declined policy result throws with the decline reason and its URL formatted into
        /// PolicyResultDeclined. Any other result returns without action.
        /// </summary>
        private void ValidatePolicyResult(DOProductOrderPolicyResult productOrderResult)
        {
            if (productOrderResult.IsDeclined)
            {
                string message = string.Format(Strings.PolicyResultDeclined, productOrderResult.DeclinedReason, productOrderResult.DeclinedReasonUrl);

                throw new ValidationException(message);
            }
        }

        /// <summary>
        /// Shows a decline reason that came back on an accepted result as a general message. In
        /// IssueProductOrder, declined results never reach this method, because
        /// ValidatePolicyResult throws first.
        /// </summary>
        private DTIProductQuote GetBindProductQuote(DOProductOrderPolicyResult productOrderResult, DTIProductQuote productQuote)
        {
            if (!productOrderResult.IsDeclined && !string.IsNullOrWhiteSpace(productOrderResult.DeclinedReason))
            {
                if (productQuote == null)
                {
                    productQuote = new DTIProductQuote();
                }
                productQuote.GeneralMessage = productOrderResult.DeclinedReason;
            }

            return productQuote;
        }

        /// <summary>
        /// Public entry that runs ValidateProduct against a new config form and returns that form,
        /// without issuing any order.
        /// </summary>
        public DOConfigForm GetValidationRequirements(DOSaleProduct saleProduct, WorkflowAction workflowAction)
        {
            DOConfigForm configform = new DOConfigForm();
            ValidateProduct(saleProduct, workflowAction, configform);

            return configform;
        }
    }
}
