/*
 * Gathers the insurance data that the dealer zone needs for a sale and its vehicle. It builds
 * validation messages for the vehicle form fields that insurance quoting depends on, and it
 * produces the list of insurance products on offer. It also fills the dropdown lookups for
 * licence, garaging, parking, intended use and incident questions. The product list is built by
 * asking Service once per product ref for authorised products, then merging quoted prices into the
 * products already held. Each lookup list comes from one service call per product ref, made in
 * GetProductOrderLookups. That call's result is cached as JSON, and each list method then caches
 * its own collection under a key built from its name and the ref.
 */
using System;
using System.Collections.Generic;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.DataAccess;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Constants;
using Welvorio.Utilities.Common.Extensions;
using Welvorio.Utilities.Common;
using Newtonsoft.Json;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
using DOLookupInternal = Welvorio.Package.Core.DataObjects.DOLookupInternal;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRDealerzone : BRBase
    {
        /// <summary>
        /// Returns an empty string when the field passes and user-facing text when it does not. The
        /// insurance flags field checks the vehicle, then make, then model, then runs a service
        /// validation for each related product ref. Each other listed field type checks one vehicle
        /// property, and any field type not listed returns empty.
        /// </summary>
        private string GetCustomValidationMessage(DOVehicle vehicle, DOSale sale, DOConfigForm configForm, DOConfigField configField)
        {
            // Empty means valid, and the insurance flags branch appends with += so that failures
            // from several providers are reported together in one string.
            var result = string.Empty;
            if (configField.FieldType == FormFieldType.VehicleForm_InsuranceFlags)
            {
                // Only the insurance flags branch tests for a null vehicle; the other field
                // branches read vehicle properties directly.
                if (vehicle == null)
                {
                    result = "You must have a vehicle if you want to access the insurance form and products.";
                }
                else
                {
                    if (vehicle.ManuId == Guid.Empty)
                    {
                        result = "Make is required for the insurance form and products to work.";
                    }
                    else if (vehicle.ModelId == Guid.Empty)
                    {
                        result = "Model is required for the insurance form and products to work.";
                    }
                    else
                    {
                        // Built once, in Quote status, from the sale and vehicle, with no product
                        // or sale product passed in.
                        var productOrder = new DOProductOrder();
                        // One product order is reused for every related product. Each pass only
                        // overwrites the provider and type, so a product ref not matched below
                        // is skipped.
                        PopulateProductOrder(productOrder, sale, vehicle, null, null, ProductOrderStatus.Quote);

                        // Five refs map to their provider with MBI.
                        // InsuranceQuote_QuestInsuranceMVI maps to Quest with MVI, so Quest can be
                        // validated twice, once for each order type.
                        foreach (var productRef in configForm.RelatedProductRefEnums)
                        {
                            if (productRef == ProductRefEnum.InsuranceQuote_Autosure)
                            {
                                productOrder.ProductOrderProvider = ProductOrderProvider.Autosure;
                                productOrder.ProductOrderType = ProductOrderTypes.MBI;
                            }
                            else if (productRef == ProductRefEnum.InsuranceQuote_Protecta)
                            {
                                productOrder.ProductOrderProvider = ProductOrderProvider.Protecta;
                                productOrder.ProductOrderType = ProductOrderTypes.MBI;
                            }
                            else if (productRef == ProductRefEnum.InsuranceQuote_Mainstream)
                            {
                                productOrder.ProductOrderProvider = ProductOrderProvider.Mainstream;
                                productOrder.ProductOrderType = ProductOrderTypes.MBI;
                            }
                            else if (productRef == ProductRefEnum.InsuranceQuote_Quest)
                            {
                                productOrder.ProductOrderProvider = ProductOrderProvider.Quest;
                                productOrder.ProductOrderType = ProductOrderTypes.MBI;
                            }
                            else if (productRef == ProductRefEnum.InsuranceQuote_AutosureV2)
                            {
                                productOrder.ProductOrderProvider = ProductOrderProvider.AutosureV2;
                                productOrder.ProductOrderType = ProductOrderTypes.MBI;
                            }
                            else if (productRef == ProductRefEnum.InsuranceQuote_QuestInsuranceMVI)
                            {
                                productOrder.ProductOrderProvider = ProductOrderProvider.Quest;
                                productOrder.ProductOrderType = ProductOrderTypes.MVI;
                            }
                            else
                            {
                                continue;
                            }

                            // Starts false so that a thrown exception leaves the provider counted
                            // as failed.
                            var validationDone = false;
                            var validationError = string.Empty;

                            // The exception is caught here so that one provider failing or being
                            // offline does not stop the remaining refs from being checked.
                            try
                            {
                                validationDone = Service.ProductOrderValidateMakeModelVariant(productOrder);
                            }
                            catch (Exception ex)
                            {
                                validationError = ex.Message;
                            }

                            // A false result with no exception gets the generic "not supported or
                            // offline" text, while an exception gets its own message. For example,
                            // two failing providers give two lines, each ending in
                            // Environment.NewLine.
                            if (!validationDone)
                            {
                                if (!string.IsNullOrWhiteSpace(validationError))
                                {
                                    result += "Quote for '" + GetProviderName(productOrder.ProductOrderProvider) + "' failed due to: " + validationError;
                                }
                                else
                                {
                                    // The provider name fills both {0} placeholders.
                                    result += string.Format("Quote for '{0}' can't be finished because your make and model is not supported by {0} or because they are offline.", GetProviderName(productOrder.ProductOrderProvider));
                                }
                                result += Environment.NewLine;
                            }
                        }
                    }
                }
            }
            else if (configField.FieldType == FormFieldType.VehicleForm_BuildYear)
            {
                // Any build year earlier than the year of GeneralConstants.MinimumDate counts as
                // not entered.
                if (vehicle.ManuYear < GeneralConstants.MinimumDate.Year)
                {
                    result = "The build year is required for the insurance form and products to work.";
                }
            }
            else if (configField.FieldType == FormFieldType.VehicleForm_EngineTypeId)
            {
                if (vehicle.EngineType1Id == Guid.Empty)
                {
                    result = "The enginde type is required for the insurance form and products to work.";
                }
            }
            else if (configField.FieldType == FormFieldType.VehicleForm_FuelType1Id)
            {
                if (vehicle.FuelType1Id == Guid.Empty)
                {
                    result = "The fuel type is required for the insurance form and products to work.";
                }
            }
            else if (configField.FieldType == FormFieldType.VehicleForm_CylinderCount)
            {
                // Only a negative count is flagged, so a cylinder count of 0 passes.
                if (vehicle.CylinderNo < 0)
                {
                    result = "The cylinder count is required for the insurance form and products to work.";
                }
            }
            else if (configField.FieldType == FormFieldType.VehicleForm_GearBoxType1Id)
            {
                if (vehicle.TransmissionId == Guid.Empty)
                {
                    result = "The transmission is required for the insurance form and products to work.";
                }
            }
            else if (configField.FieldType == FormFieldType.VehicleForm_TurboChargedFlag)
            {
                if (vehicle.TurboId == Guid.Empty)
                {
                    result = "The turbo charged is required for the insurance form and products to work.";
                }
            }
            else if (configField.FieldType == FormFieldType.VehicleForm_DriveSystemId)
            {
                if (vehicle.DriveSystemId == Guid.Empty)
                {
                    result = "The drive system is required for the insurance form and products to work.";
                }
            }
            else if (configField.FieldType == FormFieldType.VehicleForm_OdoReading)
            {
                // Both zero and negative readings are treated as missing.
                if (vehicle.OdoReading <= 0)
                {
                    result = "The odometer reading is required for the insurance form and products to work.";
                }
            }
            else if (configField.FieldType == FormFieldType.VehicleForm_HasModifications)
            {
                // NotDefined means the modification question has not been answered yet; Yes and No
                // both pass.
                if (vehicle.InsuranceFlagsHasModifications == QuestionResult.NotDefined)
                {
                    result = "You must pick if the vehicle has been modified for the insurance form and products to work.";
                }    
            }

            return result;
        }

        /// <summary>
        /// Takes the first existing product with the given ref and returns its preferred supplier.
        /// When the supplier is not loaded, it is fetched by PrefSupplierId and stored on the
        /// product object, so later reads of that same object skip the lookup.
        /// </summary>
        public DOContactBase GetInsuranceProductSupplier(ProductRefEnum productRefEnum)
        {
            var insuranceProducts = GetExistingProducts();

            DOProduct product = insuranceProducts.GetFirstItem<DOProduct>(p => p.ProductRefEnum == productRefEnum);

            if (product.PrefSupplier == null)
            {
                product.PrefSupplier = BRCObject.SelectSupplier(product.PrefSupplierId);
            }

            return product.PrefSupplier;
        }

        /// <summary>
        /// Loads the existing products and passes them down the overload chain: the next overload
        /// adds the MVI filter flag, and the last one does the work.
        /// </summary>
        public DOBaseCollection GetInsuranceProductsByVehicle(DOSale sale, DOVehicle vehicle)
        {
            var existingProducts = GetExistingProducts();

            return GetInsuranceProductsByVehicle(existingProducts, sale, vehicle);
        }

        public DOBaseCollection GetInsuranceProductsByVehicle(DOBaseCollection existingProducts, DOSale sale, DOVehicle vehicle)
        {
            // VehInsSupParamDoNotFilterProducts on the MVI extension spec decides whether the
            // filtering below is skipped entirely.
            var mviExtSpec = BRIObject.SelectExtensionSpec(ExtenSpecKey.Mvi);

            return GetInsuranceProductsByVehicle(existingProducts, sale, vehicle, mviExtSpec.VehInsSupParamDoNotFilterProducts);
        }

        /// <summary>
        /// When doNotfilterProducts is true, the input collection itself is returned unchanged.
        /// Otherwise the method builds a new collection in three passes. First it queries the
        /// service once per listed ref. Then it merges the quote data into matching existing
        /// products. Last it appends products whose ref is NotDefined. Supplier errors are
        /// collected in result.ErrorMessages and are not thrown.
        /// </summary>
        public DOBaseCollection GetInsuranceProductsByVehicle(DOBaseCollection existingProducts, DOSale sale, DOVehicle vehicle, bool doNotfilterProducts)
        {
            if (doNotfilterProducts)
            {
                return existingProducts;
            }

            var result = new DOBaseCollection();
            // Set to empty so that each failing supplier can append its message with +=.
            result.ErrorMessages = string.Empty;

            // Pick products with quotes
            var productOrderAPs = new Dictionary<ProductRefEnum, DOProductOrderAuthorizedProduct[]>();

            foreach (DOProduct product in existingProducts)
            {
                if (product.ProductRefEnum == ProductRefEnum.InsuranceQuote_Autosure ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceQuote_Protecta ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceQuote_Mainstream ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceQuote_Quest ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceQuote_AutosureV2 ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceIncidentReport_Protecta ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceIncidentReport_Mainstream ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceIncidentReport_Quest ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceIncidentReport_Autosure ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceIncidentReport_AutosureV2 ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceLicensingQuote_Protecta ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceLicensingQuote_Mainstream ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceLicensingQuote_Quest ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceLicensingQuote_Autosure ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceLicensingQuote_AutosureV2 ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceLicensingRenewal_Protecta ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceLicensingRenewal_Mainstream ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceLicensingRenewal_Quest ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceLicensingRenewal_Autosure ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceLicensingRenewal_AutosureV2 ||
                    product.ProductRefEnum == ProductRefEnum.FinanceQuote_HSBCOtherDeposit ||
                    product.ProductRefEnum == ProductRefEnum.InsuranceQuote_QuestInsuranceMVI)
                {
                    // Only the first product for each ref triggers a service call; later products
                    // with the same ref rely on that single dictionary entry.
                    if (!productOrderAPs.ContainsKey(product.ProductRefEnum))
                    {
                        // A sale with a ref set limits the queries to that ref, so products of the
                        // other listed refs are left out of the result. A sale whose ref is
                        // NotDefined queries every listed ref found.
                        if (sale.ProductRefEnum == ProductRefEnum.NotDefined || product.ProductRefEnum == sale.ProductRefEnum)
                        {
                            try
                            {
                                // The provider and order type come from the product's ref. The
                                // order is created by the service and filled in Quote status, the
                                // same way as in validation.
                                ProviderProductOrderTypes productOrderProviderTypes = GetProviderProductOrderType(product.ProductRefEnum);
                                var productOrder = Service.CreateProductOrder(productOrderProviderTypes);
                                PopulateProductOrder(productOrder, sale, vehicle, null, null, ProductOrderStatus.Quote);

                                try
                                {
                                    // 1. If that finds anything, set it.
                                    DOProductOrderAuthorizedProduct[] orderAP = Service.ProductOrderGetAuthorizedProductsByVehicle(productOrder);

                                    productOrderAPs.Add(product.ProductRefEnum, orderAP);
                                }
                                catch (Exception e1)
                                {

                                    // 2. Otherwise, if error is make, model, variant, set to empty productOrder.VehicleVariant
                                    if (e1.Message.Contains("variant", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // Retries with VehicleVariant blanked, so the lookup runs
                                        // on make and model alone. If the retry also fails, the
                                        // original variant error is thrown, and the outer handler
                                        // reports that error rather than the retry's error.
                                        try
                                        {
                                            // 2.1. if that finds anything, set it.
                                            productOrder.VehicleVariant = string.Empty;
                                            DOProductOrderAuthorizedProduct[] orderAP = Service.ProductOrderGetAuthorizedProductsByVehicle(productOrder);

                                            productOrderAPs.Add(product.ProductRefEnum, orderAP);
                                        }
                                        catch
                                        {
                                            // 2.2 Otherwise, throw the original error.
                                            throw e1;
                                        }
                                    }
                                    else
                                    {
                                        // Errors that do not mention "variant" skip the retry and
                                        // go straight to the outer handler.
                                        throw;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The supplier is loaded here so that PrefSupplierCaption can name
                                // it in the message.
                                if (product.PrefSupplier == null)
                                {
                                    product.PrefSupplier = BRCObject.SelectSupplier(product.PrefSupplierId);
                                }

                                // Each failing supplier adds one sentence to ErrorMessages. The
                                // method still returns normally, and the caller reads those
                                // sentences from the result.
                                result.ErrorMessages += string.Format("There's an error with the insurance supplier '{0}' (which means that this insurance product is not available). The system says: {1}", product.PrefSupplierCaption, ex.Message);

                                // If there's an error, just add a Dictionary entry with no collection.
                                productOrderAPs.Add(product.ProductRefEnum, new DOProductOrderAuthorizedProduct[0]);
                            }
                        }
                    }
                }
            }

            // Second pass, once per queried ref, whether that ref succeeded, failed with an empty
            // array, or got a null answer.
            foreach (var productOrderAP in productOrderAPs)
            {
                if (productOrderAP.Value == null)
                {
                    // If we have no value, that means it hasn't been quoted, so return the ones selected by the sales person.
                    DOBaseCollection productsTemp = existingProducts.GetItems<DOProduct>(p => p.ProductRefEnum == productOrderAP.Key);
                    result.Add(productsTemp);
                }
                else
                {
                    // Only the five InsuranceQuote refs get a provider. Incident report,
                    // licensing, MVI and finance refs keep None when their answers are passed to
                    // GetAuthorisedProducts.
                    ProductOrderProvider ProductOrderProvider = ProductOrderProvider.None;

                    // Assign ProductOrderProvider
                    if (productOrderAP.Key == ProductRefEnum.InsuranceQuote_Autosure)
                    {
                        ProductOrderProvider = ProductOrderProvider.Autosure;
                    }
                    else if (productOrderAP.Key == ProductRefEnum.InsuranceQuote_Protecta)
                    {
                        ProductOrderProvider = ProductOrderProvider.Protecta;
                    }
                    else if (productOrderAP.Key == ProductRefEnum.InsuranceQuote_Mainstream)
                    {
                        ProductOrderProvider = ProductOrderProvider.Mainstream;
                    }
                    else if (productOrderAP.Key == ProductRefEnum.InsuranceQuote_Quest)
                    {
                        ProductOrderProvider = ProductOrderProvider.Quest;
                    }
                    else if (productOrderAP.Key == ProductRefEnum.InsuranceQuote_AutosureV2)
                    {
                        ProductOrderProvider = ProductOrderProvider.AutosureV2;
                    }

                    // Converts the service's authorised products for this provider into DOProduct
                    // items that can be matched against the existing ones.
                    var productsWithQuotes = GetAuthorisedProducts(ProductOrderProvider, productOrderAP.Value);

                    // When converted products exist, only those with an equivalent existing
                    // product reach the result; a quoted product with no match is dropped.
                    if (productsWithQuotes.Count > 0)
                    {
                        foreach (DOProduct product in productsWithQuotes)
                        {
                            // If we have a match, pick it and add it.
                            var existingProduct = FindEquivalentProduct(product, existingProducts);
                            // Each money group is copied from the quote only when the existing
                            // amount is zero, so a price the salesperson already entered wins. For
                            // example, an existing SaleAmount of 500 with a quote of 650 stays at
                            // 500 along with its tax status and tax amount. An existing 0 takes
                            // the 650 and its tax status and tax amount.
                            if (existingProduct != null)
                            {
                                if (existingProduct.ExcessAmount == 0M)
                                {
                                    existingProduct.ExcessAmount = product.ExcessAmount;
                                }

                                if (existingProduct.PurAmount == 0M)
                                {
                                    existingProduct.PurTaxStatusEnum = product.PurTaxStatusEnum;
                                    existingProduct.PurAmount = product.PurAmount;
                                    existingProduct.PurTaxAmount = product.PurTaxAmount;
                                }

                                if (existingProduct.SaleAmount == 0M)
                                {
                                    existingProduct.SaleTaxStatusEnum = product.SaleTaxStatusEnum;
                                    existingProduct.SaleAmount = product.SaleAmount;
                                    existingProduct.SaleTaxAmount = product.SaleTaxAmount;
                                }

                                if (existingProduct.SaleComAmount == 0M)
                                {
                                    existingProduct.SaleComTaxStatusEnum = product.SaleComTaxStatusEnum;
                                    existingProduct.SaleComAmount = product.SaleComAmount;
                                    existingProduct.SaleComTaxAmount = product.SaleComTaxAmount;
                                }

                                // A blank quote reference never overwrites one already held.
                                if (!string.IsNullOrWhiteSpace(product.QuoteReference))
                                {
                                    existingProduct.QuoteReference = product.QuoteReference;
                                }

                                // Unlike the amounts, the underwriting flag always takes the
                                // quote's value, and SetPropertyValues then rebuilds the
                                // validation text from it.
                                existingProduct.RequiresUnderwriting = product.RequiresUnderwriting;

                                SetPropertyValues(existingProduct);

                                result.Add(existingProduct);
                            }
                        }
                    }
                    else
                    {
                        //This will add all permutation of products.
                        // Also add the products in case they are missing.
                        foreach (DOProductOrderAuthorizedProduct singleProductOrderAuthorizedProduct in productOrderAP.Value)
                        {
                            // Used when no converted products came back. It walks each authorised
                            // product, each of its options and each MBI option, and adds any
                            // existing products that match. An array recorded empty by the error
                            // handler adds nothing here.
                            foreach (DTOProductOrderOptionDetail singleproductOrderAuthorizedProductOption in singleProductOrderAuthorizedProduct.AuthorizedOptions)
                            {
                                foreach (DTOProductOrderOption_MBI mbi_option in singleproductOrderAuthorizedProductOption.MBI_Options)
                                {
                                    // An option is matched on the fields GetDOProduct fills from it: code, name and option name.
                                    DOBaseCollection productsTemp = existingProducts.GetItems<DOProduct>(p => 
                                        p.ProductRefEnum == productOrderAP.Key &&
                                        p.Name == mbi_option.ProductCode &&
                                        p.Reference == mbi_option.ProductName &&
                                        p.ProductVariant == mbi_option.ProductOptionName);

                                    result.Add(productsTemp);
                                }
                            }
                        }
                    }
                }
            }

            // Add products except the ones that require quotes / underwriting in existingproducts.
            foreach (DOProduct product in existingProducts)
            {
                // Products with a NotDefined ref are always passed through. A product whose ref is
                // neither NotDefined nor one of the listed refs never reaches the result.
                if (product.ProductRefEnum == ProductRefEnum.NotDefined)
                {
                    result.Add(product);
                }
            }

            return result;
        }

        /// <summary>
        /// Clears ValidationText on every call, so a product that no longer needs underwriting
        /// loses its old message. When underwriting is required, it loads the supplier if needed so
        /// that the caption can name it.
        /// </summary>
        private void SetPropertyValues(DOProduct item)
        {
            item.ValidationText = string.Empty;

            if (item.RequiresUnderwriting)
            {
                if (item.PrefSupplier == null)
                {
                    item.PrefSupplier = BRCObject.SelectSupplier(item.PrefSupplierId);
                }

                item.ValidationText = item.ValidationText + "The selected supplier, " + item.PrefSupplierCaption + ", requires that we ask them for a premium/quote and insurance is not yet taken out";
            }
        }

        /// <summary>
        /// Returns the product order lookups for a ref, making at most one service call per cache
        /// key. The key is built only from a fixed prefix and the ref, so the sale, vehicle and
        /// products passed in matter only for the call that fills the cache. The result is stored
        /// as JSON in the Name of a DOLookupInternal and deserialized on every call, so each caller
        /// gets a new object and its changes never reach the cache.
        /// </summary>
        private DOProductOrderLookupWrapper GetProductOrderLookups(ProductRefEnum productRefEnum, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            var cacheKey = GetKey("DOProductOrderLookupWrapper-V2" + productRefEnum.ToString());

            var dealerzoneLookup = (DOLookupInternal)DealerzoneCache.GetObject(cacheKey);

            if (dealerzoneLookup == null)
            {
                ProviderProductOrderTypes productOrderProviderTypes = GetProviderProductOrderType(productRefEnum);
                var productOrder = Service.CreateProductOrder(productOrderProviderTypes);
                // Status None here, unlike the Quote status used when filtering products.
                PopulateProductOrder(productOrder, sale, vehicle, product, saleProduct, ProductOrderStatus.None);

                // Makes api call
                var result = Service.ProductOrderGetProductLookups(productOrder);

                dealerzoneLookup = new DOLookupInternal();
                dealerzoneLookup.Name = Newtonsoft.Json.JsonConvert.SerializeObject(result);

                //Cache it
                DealerzoneCache.SetObject(cacheKey, dealerzoneLookup, this.DAObject.CurrentDateTime);
            }

            return Newtonsoft.Json.JsonConvert.DeserializeObject<DOProductOrderLookupWrapper>(dealerzoneLookup.Name);
        }

        /// <summary>
        /// Builds the licence class dropdown: a blank entry with Member 0 and Guid.Empty, then one
        /// entry per class. For example, classes "A" and "B" give Members 0, 1 and 2 with names "",
        /// "A" and "B". The finished collection is cached under its own key, so a cache hit skips
        /// the JSON step as well.
        /// </summary>
        public DOBaseCollection GetInsuranceProductLicenceTypes(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            var cacheKey = GetKey("GetInsuranceProductLicenceTypes" + productRef.ToString());

            var result = DealerzoneCache.GetCollection(cacheKey);

            if (result == null)
            {
                var productOrderLookups = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

                result = new DOBaseCollection();

                // Add empty value first.
                var emptyDOLookup = new DODealerzoneLookupInternal();
                emptyDOLookup.Member = 0;
                emptyDOLookup.Id = Guid.Empty;
                emptyDOLookup.Name = string.Empty;
                result.Add(emptyDOLookup);

                // Member is 1-based so that 0 stays reserved for the blank entry.
                for (var i = 0; i < productOrderLookups.MviLookups.LicenceClasses.Length; i++)
                {
                    var doDealerzoneLookup = new DODealerzoneLookupInternal();
                    doDealerzoneLookup.Member = i + 1;
                    // The Id is derived from the position, so the same position always yields the
                    // same Id. If the service reorders its list, an Id then maps to a different
                    // name.
                    doDealerzoneLookup.Id = GetGuidFromDealerzoneIndex(doDealerzoneLookup.Member);
                    doDealerzoneLookup.Name = productOrderLookups.MviLookups.LicenceClasses[i];

                    result.Add(doDealerzoneLookup);
                }

                //Cache it
                DealerzoneCache.SetCollection(cacheKey, result, this.DAObject.CurrentDateTime);
            }

            return result;
        }

        /// <summary>
        /// Builds the licence year dropdown the same way as licence classes, with a blank entry at
        /// Member 0 and provider values from Member 1, cached per ref.
        /// </summary>
        public DOBaseCollection GetInsuranceProductLicenceYears(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            var cacheKey = GetKey("GetInsuranceProductLicenceYears" + productRef.ToString());

            var result = DealerzoneCache.GetCollection(cacheKey);

            if (result == null)
            {
                var productOrderLookups = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

                result = new DOBaseCollection();

                // Add empty value first.
                var emptyDOLookup = new DODealerzoneLookupInternal();
                emptyDOLookup.Member = 0;
                emptyDOLookup.Id = Guid.Empty;
                emptyDOLookup.Name = string.Empty;
                result.Add(emptyDOLookup);

                for (var i = 0; i < productOrderLookups.MviLookups.LicenceYears.Length; i++)
                {
                    var doDealerzoneLookup = new DODealerzoneLookupInternal();
                    doDealerzoneLookup.Member = i + 1;
                    doDealerzoneLookup.Id = GetGuidFromDealerzoneIndex(doDealerzoneLookup.Member);
                    doDealerzoneLookup.Name = productOrderLookups.MviLookups.LicenceYears[i];

                    result.Add(doDealerzoneLookup);
                }

                //Cache it
                DealerzoneCache.SetCollection(cacheKey, result, this.DAObject.CurrentDateTime);
            }

            return result;
        }

        /// <summary>
        /// Builds the garaging area dropdown in the same shape as the licence lists, cached per
        /// ref.
        /// </summary>
        public DOBaseCollection GetInsuranceProductGaragingAreas(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            var cacheKey = GetKey("GetInsuranceProductGaragingAreas" + productRef.ToString());

            var result = DealerzoneCache.GetCollection(cacheKey);

            if (result == null)
            {
                var productOrderLookups = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

                result = new DOBaseCollection();

                // Add empty value first.
                var emptyDOLookup = new DODealerzoneLookupInternal();
                emptyDOLookup.Member = 0;
                emptyDOLookup.Id = Guid.Empty;
                emptyDOLookup.Name = string.Empty;
                result.Add(emptyDOLookup);

                // A null garaging list leaves a collection that holds only the blank entry, and
                // that collection is cached too.
                if (productOrderLookups.MviLookups.GaragingAreas != null)
                {
                    for (var i = 0; i < productOrderLookups.MviLookups.GaragingAreas.Length; i++)
                    {
                        var doDealerzoneLookup = new DODealerzoneLookupInternal();
                        doDealerzoneLookup.Member = i + 1;
                        doDealerzoneLookup.Id = GetGuidFromDealerzoneIndex(doDealerzoneLookup.Member);
                        doDealerzoneLookup.Name = productOrderLookups.MviLookups.GaragingAreas[i];

                        result.Add(doDealerzoneLookup);
                    }
                }

                //Cache it
                DealerzoneCache.SetCollection(cacheKey, result, this.DAObject.CurrentDateTime);
            }

            return result;
        }

        /// <summary>
        /// Parking types are built through ConvertLookups and cached per product ref.
        /// </summary>
        public DOBaseCollection GetInsuranceProductParkingTypes(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            var cacheKey = GetKey("GetInsuranceProductParkingTypes" + productRef.ToString());

            var result = DealerzoneCache.GetCollection(cacheKey);

            if (result == null)
            {
                var productOrderLookups = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

                // Built by ConvertLookups instead of the index loop used for the licence and
                // garaging lists; all four ConvertLookups-based methods pass the same true flag.
                result = ConvertLookups(productOrderLookups.ParkingTypes, true);

                //Cache it
                DealerzoneCache.SetCollection(cacheKey, result, this.DAObject.CurrentDateTime);
            }

            return result;
        }

        /// <summary>
        /// Intended use types are built through ConvertLookups and cached per product ref.
        /// </summary>
        public DOBaseCollection GetInsuranceProductVehicleIntendedUseTypes(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            var cacheKey = GetKey("GetInsuranceProductVehicleIntendedUseTypes" + productRef.ToString());

            var result = DealerzoneCache.GetCollection(cacheKey);

            if (result == null)
            {
                var productOrderLookups = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

                // The intended use list shares the cached service lookups with every other list
                // but is stored under its own key.
                result = ConvertLookups(productOrderLookups.VehicleIntendedUseTypes, true);

                //Cache it
                DealerzoneCache.SetCollection(cacheKey, result, this.DAObject.CurrentDateTime);
            }

            return result;
        }

        /// <summary>
        /// Returns the incident count choices for the last 12 months, converted by ConvertLookups
        /// and cached per ref under a key separate from the five-year list.
        /// </summary>
        public DOBaseCollection GetInsuranceProductIncidentNumberLast12Months(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            var cacheKey = GetKey("GetInsuranceProductIncidentNumberLast12Months" + productRef.ToString());

            var result = DealerzoneCache.GetCollection(cacheKey);

            if (result == null)
            {
                var productOrderLookups = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

                result = ConvertLookups(productOrderLookups.IncidentNumberLast12Months, true);

                //Cache it
                DealerzoneCache.SetCollection(cacheKey, result, this.DAObject.CurrentDateTime);
            }

            return result;
        }

        /// <summary>
        /// Same as the 12-month list, but it reads IncidentNumberLast5Years and caches the result
        /// under its own key.
        /// </summary>
        public DOBaseCollection GetInsuranceProductIncidentNumberLast5Years(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            var cacheKey = GetKey("GetInsuranceProductIncidentNumberLast5Years" + productRef.ToString());

            var result = DealerzoneCache.GetCollection(cacheKey);

            if (result == null)
            {
                var productOrderLookups = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

                result = ConvertLookups(productOrderLookups.IncidentNumberLast5Years, true);

                //Cache it
                DealerzoneCache.SetCollection(cacheKey, result, this.DAObject.CurrentDateTime);
            }

            return result;
        }
    }
}
