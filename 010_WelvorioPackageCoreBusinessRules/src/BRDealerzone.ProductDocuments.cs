/*
 * Turns Dealerzone quote and policy results into documents stored against a sale, and builds the
 * names those documents are stored under. Document bytes come straight from the result when
 * present; otherwise they are fetched from the result's URL using the general configuration. A
 * single-product result goes through AddDocument, while a policy result holding several documents
 * goes through AddDocuments, which captions every upload from the first sale product. Names take
 * the form "$Veh_{stock}_{product refs}{suffix}", with the suffix chosen by document type. A
 * separate validation routine asks the service for allowed options three times and throws
 * ValidationException at the first value of the order that falls outside them.
 */
#region BRDealerzone.

namespace Welvorio.Package.Core.BusinessRules
{
    #region Namespaces.

    using System;
    using System.Linq;

    using GarveRo.Core.BusinessRules;
    using GarveRo.Core.Common;
    using GarveRo.Core.Common.Exceptions;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessRules.DealerzoneService;
    using Welvorio.Package.Core.DataObjects;
    using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
    using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
    using ProductOrderDocumentType = Welvorio.Package.Core.DataObjects.ProductOrderDocumentType;

    #endregion Namespaces.

    /// <summary>
    /// The <see cref="BRDealerzone"/> provides Dealerzone extras for a particular sale product.
    /// </summary>
    public partial class BRDealerzone : BRBase
    {
        #region Private Methods.
        
        /// <summary>
        /// Builds one config field per requested type, in argument order. Repeated types give
        /// repeated entries, and no arguments give an empty collection.
        /// </summary>
        private DOBaseCollection GetConfigFields(params FormFieldType[] fieldTypes)
        {
            var result = new DOBaseCollection();

            foreach (var fieldType in fieldTypes)
            {
                result.Add(this.GetConfigField(fieldType));
            }

            return result;
        }

        /// <summary>
        /// Only FieldType is set on the new field; every other property keeps its default.
        /// </summary>
        private DOConfigField GetConfigField(FormFieldType fieldType)
        {
            var result = new DOConfigField();
            result.FieldType = fieldType;

            return result;
        }

        /// <summary>
        /// This overload and the next differ only in which bytes and URL pair they pass on: quote
        /// fields here, policy fields below.
        /// </summary>
        private void SaveResultDocument(DOSaleProduct saleProduct, DocumentCategory documentCategory, DealerzoneService.DOProductOrderQuoteRequestResult quoteResult)
        {
            this.AddDocument(saleProduct, documentCategory, quoteResult.QuoteDocumentBytes, quoteResult.QuoteDocumentUrl);
        }

        private void SaveResultDocument(DOSaleProduct saleProduct, DocumentCategory documentCategory, DealerzoneService.DOProductOrderPolicyResult policyResult)
        {
            this.AddDocument(saleProduct, documentCategory, policyResult.PolicyDocumentBytes, policyResult.PolicyDocumentUrl);
        }

        /// <summary>
        /// Nothing is uploaded when no bytes can be found. The name is built with the default
        /// document type, so it gets a suffix only if that enum value matches a case in
        /// GetDocumentSuffix.
        /// </summary>
        private void AddDocument(DOSaleProduct saleProduct, DocumentCategory documentCategory, byte[] documentBytesPrimary, string documentUrl)
        {
            var documentBytes = this.GetDocumentBytes(documentBytesPrimary, documentUrl);

            if (documentBytes != null)
            {
                var documentName = this.GetSaleProductDocumentName(saleProduct);
                this.BRAObject.UploadDocument(this.BRAObject.GetDirectoryReference(saleProduct.Sale), documentName, documentBytes, documentCategory, saleProduct.Caption);
            }
        }
        
        /// <summary>
        /// Uploads each policy document that yields bytes. Every upload gets the same caption: the
        /// supplier caption (or empty), part 1, part 2 only when more than one product is in the
        /// group, and part 3 plus the contract reference when the first product has one.
        /// </summary>
        private void AddDocuments(DOBaseCollection saleProducts, DocumentCategory documentCategory, DealerzoneService.DOProductOrderPolicyResult policyResult)
        {
            if (policyResult?.PolicyDocuments != null)
            {
                foreach (var policyDocument in policyResult.PolicyDocuments)
                {
                    var documentBytes = this.GetDocumentBytes(policyDocument.DocumentBytes, policyDocument.DocumentUrl);

                    if (documentBytes != null)
                    {
                        // The always-true predicate simply takes the first item of the collection.
                        var firstSaleProduct = saleProducts.GetFirstItem<DOSaleProduct>(sp => true);
                        var supplierCaption = firstSaleProduct.Supplier != null ? firstSaleProduct.Supplier.Caption : string.Empty;
                        var caption = $"{supplierCaption}{BRGlobal.PolicySchedulePart1}{(saleProducts.Count > 1 ? BRGlobal.PolicySchedulePart2 : string.Empty)}";
                        if (!string.IsNullOrWhiteSpace(firstSaleProduct.InsContractRef))
                        {
                            caption += $"{BRGlobal.PolicySchedulePart3}{firstSaleProduct.InsContractRef}";
                        }

                        // The service's document type is cast to the package enum, which selects
                        // the name suffix. The name lists every product in the group, not only the
                        // first.
                        var documentName = this.GetSaleProductsDocumentName(saleProducts, (ProductOrderDocumentType)policyDocument.DocumentType);
                        this.BRAObject.UploadDocument(this.BRAObject.GetDirectoryReference(firstSaleProduct.Sale), documentName, documentBytes, documentCategory, caption);
                    }
                }
            }
        }

        /// <summary>
        /// A non-empty byte array always wins, and an empty array counts as missing. The URL is
        /// used only as a fallback, and the general configuration is read again on each such call.
        /// The method returns null when both sources are empty.
        /// </summary>
        private byte[] GetDocumentBytes(byte[] primaryBytes, string documentUrl)
        {
            byte[] result = null;

            if (primaryBytes != null && primaryBytes.Length > 0)
            {
                result = primaryBytes;
            }
            else if (!string.IsNullOrEmpty(documentUrl))
            {
                var doGeneral = this.BREObject.SelectConfigGeneral();
                var fileRetriever = new FileRetriever.GenericFileRetriever(doGeneral);
                result = fileRetriever.RetrieveBytes(documentUrl);
            }

            return result;
        }

        /// <summary>
        /// Both public single-product overloads name the document after the sale's primary vehicle,
        /// not after any vehicle linked to the product itself.
        /// </summary>
        public string GetSaleProductDocumentName(DOSaleProduct saleProduct)
        {
            var vehicle = saleProduct.Sale.PrimarySaleVehicle;
            return this.GetSaleProductDocumentName(saleProduct.Product, vehicle, default(ProductOrderDocumentType));
        }

        public string GetSaleProductDocumentName(DOSaleProduct saleProduct, ProductOrderDocumentType docType)
        {
            var vehicle = saleProduct.Sale.PrimarySaleVehicle;
            return this.GetSaleProductDocumentName(saleProduct.Product, vehicle, docType);
        }

        private string GetSaleProductDocumentName(DOProduct product, DOVehicle vehicle, ProductOrderDocumentType docType)
        {
            // For a single product, the refs part is just the integer value of its ProductRefEnum.
            return this.GetSaleProductsDocumentName(vehicle, docType, ((int)product.ProductRefEnum).ToString());
        }

        private string GetSaleProductsDocumentName(DOBaseCollection saleProducts, DOVehicle vehicle, ProductOrderDocumentType docType)
        {
            // Sorting by ref gives the same name whatever order the products are in. For example,
            // refs 7 and 3 produce "3", the separator, then "7".
            var productIds = saleProducts.OrderBy(sp => (int)((DOSaleProduct)sp).Product.ProductRefEnum).Select(sp => (int)((DOSaleProduct)sp).Product.ProductRefEnum);
            return this.GetSaleProductsDocumentName(vehicle, docType, string.Join(BRGlobal.DefaultFieldSeperator, productIds));
        }

        private string GetSaleProductsDocumentName(DOVehicle vehicle, ProductOrderDocumentType docType, string productRefEnums)
        {
            // The string is verbatim, not interpolated, so "$" is a literal character. For
            // example, stock number 1234, refs "3" and the Policy type give "$Veh_1234_3" followed
            // by the policy suffix. A null vehicle yields stock number 0.
            var documentNameFormat = @"$Veh_{0}_{1}{2}";
            return string.Format(documentNameFormat, vehicle?.StockNo ?? 0, productRefEnums, this.GetDocumentSuffix(docType));
        }

        /// <summary>
        /// Uses the sale vehicle whose VehicleId matches the first product's. An empty collection,
        /// an empty VehicleId or no matching sale vehicle leaves the vehicle null, so the name uses
        /// stock number 0. An empty collection also leaves the refs part empty.
        /// </summary>
        public string GetSaleProductsDocumentName(DOBaseCollection saleProducts, ProductOrderDocumentType docType)
        {
            DOSaleVehicle saleVehicle = null;
            var firstSaleProduct = saleProducts.GetFirstItem<DOSaleProduct>(sp => true);

            if (firstSaleProduct != null && firstSaleProduct.VehicleId != Guid.Empty)
            {
                saleVehicle = firstSaleProduct.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(sv => sv.VehicleId == firstSaleProduct.VehicleId);
            }

            var vehicle = saleVehicle?.Vehicle;
            var result = this.GetSaleProductsDocumentName(saleProducts, vehicle, docType);

            return result;
        }
        
        /// <summary>
        /// Any document type not listed below gets no suffix.
        /// </summary>
        private string GetDocumentSuffix(ProductOrderDocumentType documentType)
        {
            switch (documentType)
            {
                case ProductOrderDocumentType.Quote:
                    return BRGlobal.QuoteTemplateNameSuffix;

                case ProductOrderDocumentType.Policy:
                    return BRGlobal.PolicyScheduleTemplateNameSuffix;

                case ProductOrderDocumentType.TaxInvoice:
                    return BRGlobal.TaxInvoiceTemplateNameSuffix;

                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Checks run in a fixed order: make/model/variant, then year and odometer, then excess and
        /// claim limit, then policy period. One request object is reused, with only its population
        /// level changed between calls. A null result from the service skips that stage's checks.
        /// </summary>
        private void ValidateGapMakeModelVariantExcess(DOProductOrder productOrder)
        {
            if (!this.Service.ProductOrderValidateMakeModelVariant(productOrder))
            {
                throw new ValidationException(BRGlobal.QuoteValidationDescColumnsRequired);
            }

            var productOrderOptionsRequest = new DOProductOrderOptionsRequest();
            productOrderOptionsRequest.MbiOptions = new DOProductOrderOptionsRequest_Mbi();
            productOrderOptionsRequest.MbiOptions.FieldOptions = ProductOrderMbiValidationPopulationLevel.YearsAndOdometer;
            var productOrderOptionsResult = this.Service.ProductOrderGetProductOrderSelections(productOrder, productOrderOptionsRequest);

            if (productOrderOptionsResult != null)
            {
                // The vehicle year must match an entry in the valid-years list exactly.
                var modelYearIndex = Array.FindIndex(productOrderOptionsResult.MbiOptions.ValidYears, year => year == productOrder.VehicleYear);
                if (modelYearIndex < 0)
                {
                    throw new ValidationException(BRGlobal.MBIValidationModelYear);
                }

                // A reading equal to the limit passes; only a reading above it fails.
                if (productOrder.VehicleOdometerReading > productOrderOptionsResult.MbiOptions.OdometerLimit)
                {
                    throw new ValidationException(BRGlobal.MBIValidationOdometerReading);
                }
            }

            productOrderOptionsRequest.MbiOptions.FieldOptions = ProductOrderMbiValidationPopulationLevel.ExcessAndClaimLimit;
            var dpEptLimitResult = this.Service.ProductOrderGetProductOrderSelections(productOrder, productOrderOptionsRequest);

            if (dpEptLimitResult != null)
            {
                var excessIndex = Array.FindIndex(dpEptLimitResult.MbiOptions.ValidExcesses, exc => exc == productOrder.Excess);
                if (excessIndex < 0)
                {
                    throw new ValidationException(BRGlobal.MBIValidationExcess);
                }

                // This step can change the order it validates. For example, if the service reports
                // a claim limit of 5000 and the order's claim limit is 0, the order's limit
                // becomes 5000. A non-zero limit already on the order is kept.
                if (dpEptLimitResult.MbiOptions.ClaimLimit != 0 && productOrder.ClaimLimit == 0)
                {
                    productOrder.ClaimLimit = dpEptLimitResult.MbiOptions.ClaimLimit;
                }
            }

            productOrderOptionsRequest.MbiOptions.FieldOptions = ProductOrderMbiValidationPopulationLevel.PolicyPeriods;
            var mbiPolicyPeriodsResult = this.Service.ProductOrderGetProductOrderSelections(productOrder, productOrderOptionsRequest);

            if (mbiPolicyPeriodsResult != null)
            {
                // PolicyTermCount must equal one of the valid policy periods returned for this
                // level.
                var validPolicyPeriodIndex = Array.FindIndex(mbiPolicyPeriodsResult.MbiOptions.ValidPolicyPeriods, pp => pp == productOrder.PolicyTermCount);

                if (validPolicyPeriodIndex < 0)
                {
                    throw new ValidationException(BRGlobal.MBIValidationPolicyPeriod);
                }
            }
        }
        #endregion Private Methods.
    }
}
#endregion BRDealerzone.
