/*
 * Handles two areas of the dealer business rules: 360-degree vehicle images, which are stored as
 * vehicle attributes and mirrored to a remote file store through Photo360Client, and insurance
 * products synced from the Dealerzone service. Image upload and delete first run
 * ThrowInvalidConfigException. They then load the vehicle's image attributes once, using the
 * Total360Loaded flag, and only when CheckPhoto360 passes do they call the file store and save or
 * delete the matching DOVehicleAttrib. RefreshInsuranceProducts gathers products from several
 * providers, matches them to stored ones with FindEquivalentProduct, saves the results, and
 * reports provider errors only after saving. GetValidationRequirements builds the vehicle form
 * fields that the stored products need, and ValidateVehicle then checks those fields one by one.
 */
using System;
using TelvaRex.Api.Sdk;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Photo360.Api.Sdk.v1;
using Photo360.Api.Sdk.v1.DataObjects;
using Welvorio.Utilities.Common.Text;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRDealerzone : BRBase
    {
        /// <summary>
        /// Checks three things in order: Dealerzone credentials exist, the account has Total360,
        /// and the Total360 extension setting is active. It throws a ValidationException at the
        /// first check that fails. When all three pass but the setting has no refresh token yet, it
        /// registers an account with the service and saves the returned token. So a call that looks
        /// like a check can make a remote call and write a setting.
        /// </summary>
        private void ThrowInvalidConfigException()
        {
            if (!HasDealerzoneCredentials())
                throw new ValidationException(Resources.v9K.kN());

            DODealerzoneAccount dealerzoneAccount = GetDealerzoneAccount();
            if (!dealerzoneAccount.HasTotal360)
                throw new ValidationException(Resources.v9K.bw());

            DOExtenSpec extenSpec = BRIObject.SelectExtensionSpec(ExtenSpecKey.BdcTotal360SettingGroup);
            if (!extenSpec.Active)
                throw new ValidationException(Resources.v9K.kK());
            else if (extenSpec.VehTotal360RefreshToken.Length == 0)
            {
                // Reached only with an active setting whose token is empty; saving the token right
                // away means later calls skip the registration.
                extenSpec.VehTotal360RefreshToken = Service.RegisterTotal360ElbelioAccount();
                BRIObject.SaveExtensionSpec(null, extenSpec);
            }
        }

        /// <summary>
        /// Returns an empty string when the finance support setting already holds a refresh token;
        /// otherwise it returns the contact reference from the registration call. Unlike
        /// ThrowInvalidConfigException, nothing here saves the returned value.
        /// </summary>
        public string RegisterDorsaFenUser()
        {
            var dorsaFenUserRef = string.Empty;
            if (!HasDealerzoneCredentials())
                throw new ValidationException(Resources.v9K.kN());

            DOExtenSpec extenSpec = BRIObject.SelectExtensionSpec(ExtenSpecKey.BdcFinanceSupportSettingGroup);
            if (extenSpec.FinSupFinCentralRefreshToken.Length == 0)
            {
                dorsaFenUserRef = Service.RegisterDorsaFenElbelioContact();
            }
            return dorsaFenUserRef;
        }

        public void PopulateVehicleTotal360(DOVehicle vehicle)
        {
            // A check that throws counts as disabled here, so loading a single vehicle never fails
            // because of the feature check.
            if (CurrentTotalEnabledWithoutException())
            {
                VehicleAttributeType[] attribTypes = DOVehicleAttrib.GetTotal360ImageAttributeTypes();
                BRVObject.PopulateVehicleAtributes(vehicle, attribTypes, Guid.Empty);
            }
            // Set even when nothing was loaded, so GetTotal360ViewerUrl, upload and delete all
            // skip a second load for this vehicle.
            vehicle.Total360Loaded = true;
        }

        /// <summary>
        /// Batch form of the single-vehicle overload. It calls CheckPhoto360 directly, so an
        /// exception from the check propagates before any vehicle in the collection is flagged as
        /// loaded.
        /// </summary>
        public void PopulateVehicleTotal360(DOBaseCollection vehicles)
        {
            if (CheckPhoto360())
            {
                VehicleAttributeType[] attribTypes = DOVehicleAttrib.GetTotal360ImageAttributeTypes();
                BRVObject.PopulateVehicleAtributes(vehicles, attribTypes, Guid.Empty);
            }

            foreach (DOVehicle vehicle in vehicles)
                vehicle.Total360Loaded = true;
        }

        /// <summary>
        /// Replaces the image in one slot. The steps are: check configuration, load attributes,
        /// require a stored vehicle, remove any old image in the slot remotely and locally, create
        /// a new attribute, compress and post the file, copy the returned references onto the
        /// attribute and save it.
        /// </summary>
        public void UploadTotal360File(DOVehicle vehicle, VehicleAttributeType attribType, byte[] fileBytes)
        {
            ThrowInvalidConfigException();
            if (!vehicle.Total360Loaded)
                PopulateVehicleTotal360(vehicle);

            // A new vehicle is rejected before any remote call or attribute creation happens.
            if (vehicle.PersistenceStatus == ObjectPersistenceStatus.New)
            {
				// we need the vehicle ref
                throw new ValidationException(Resources.v9K.bB());
            }

            if (CheckPhoto360())
            {
                // DeleteTotal360File repeats the configuration check and load, and empties the
                // slot on the vehicle before the new attribute is attached.
                DeleteTotal360File(vehicle, attribType);

                DOVehicleAttrib attrib = BRVObject.CreateVehicleAtribute(vehicle, attribType, Guid.Empty);
                vehicle.SetTotal360Image(attrib);

                var imageHelper = new ImageHelper();
                // Compresses with an argument of 75 before upload; the parameter is reassigned, so
                // the posted and stored file is the compressed one.
                fileBytes = imageHelper.CompressImage(fileBytes, 75);
                
                // The file name is formatted from the vehicle's stock number and the sequence
                // number of the slot's attribute type.
                DTOFile file = new DTOFile()
                {
                    OriginalFilename = string.Format(Resources.v9K.jb(), vehicle.StockNo, DOVehicleAttrib.GetTotal360ImageSequence(attribType)),
                    FileBytes = fileBytes,
                    FileType = Photo360.Api.Sdk.v1.DataObjects.FileType.Photo360
                };
                // Posts the file; the client reference and the static, thumbnail and viewer URLs
                // from the result are copied onto the attribute.
                DTOFileResult result = Photo360Client.Post<DTOFileResult>(Resources.v9K.jf(), file);
                attrib.Total360FileRef = result.FileClientRef;
                attrib.Total360FullImageUrl = result.StaticUrl;
                attrib.Total360ThumbUrl = result.ThumbnailUrl;
                attrib.Total360ViewerUrl = result.GenericViewerBaseUrl;
                // Falls back to the static URL when no viewer base URL came back, so
                // GetTotal360ViewerUrl still has a URL to return for this slot.
                if (string.IsNullOrEmpty(attrib.Total360ViewerUrl))
                    attrib.Total360ViewerUrl = result.StaticUrl;

                // An empty reference from the store stops the upload before the save below, even
                // though the attribute was already created and set on the vehicle.
                if (attrib.Total360FileRef == Guid.Empty)
                    throw new ValidationException(Resources.v9K.be());

                // Reached only after the post returned a non-empty file reference.
                BRVObject.SaveVehicleAttribute(null, attrib);
            }
        }

        /// <summary>
        /// Returns null when the feature check fails or throws, or when the vehicle has no image in
        /// that slot. Unlike upload and delete, it does not run ThrowInvalidConfigException, so it
        /// never registers an account or throws over configuration.
        /// </summary>
        public string GetTotal360ViewerUrl(DOVehicle vehicle, VehicleAttributeType attribType)
        {
            if (!vehicle.Total360Loaded)
                PopulateVehicleTotal360(vehicle);

            if (CurrentTotalEnabledWithoutException())
            {
                DOVehicleAttrib attrib = vehicle.GetTotal360Image(attribType);
                if (attrib != null)
                    return attrib.Total360ViewerUrl;
            }
            return null;
        }

        /// <summary>
        /// Removes one slot's image from the remote store, deletes its attribute record and clears
        /// it from the vehicle. Once the configuration checks pass, a slot with no image does
        /// nothing.
        /// </summary>
        public void DeleteTotal360File(DOVehicle vehicle, VehicleAttributeType attribType)
        {
            ThrowInvalidConfigException();
            if (!vehicle.Total360Loaded)
                PopulateVehicleTotal360(vehicle);

            if (CheckPhoto360())
            {
                DOVehicleAttrib attrib = vehicle.GetTotal360Image(attribType);
                if (attrib != null)
                {
                    if (attrib.Total360FileRef == Guid.Empty)
                    {
                        // this should never happen, but just in case
                        throw new ValidationException(Resources.v9K.bZ());
                    }

                    // The remote delete runs before the local one, so if it throws, the attribute
                    // record and the vehicle's slot stay as they were.
                    Photo360Client.Delete(Resources.v9K.jf(), attrib.Total360FileRef);
                    this.DAObject.Delete(attrib);

                    // Clears the slot by the attribute's own type, which the lookup above matched
                    // to attribType.
                    vehicle.ClearTotal360Image(attrib.AttribType);
                }
            }
        }

        public void DeleteTotal360HistoricalFiles()
        {
            // The default cutoff is 30 days back from the data layer's current time, not the
            // machine clock.
            DateTime maxSaleDate = this.DAObject.CurrentDateTime.AddDays(-30);
            DeleteTotal360HistoricalFiles(maxSaleDate);
        }

        /// <summary>
        /// Selects image attributes through a stored where clause, with the image attribute types
        /// and the cutoff as arguments, then deletes each one remotely and then locally. An
        /// attribute with an empty reference throws and ends the loop: attributes processed before
        /// it are already deleted, and later ones are left untouched.
        /// </summary>
        public void DeleteTotal360HistoricalFiles(DateTime maxSaleDate)
        {
            if (CheckPhoto360())
            {
                VehicleAttributeType[] attribTypes = DOVehicleAttrib.GetTotal360ImageAttributeTypes();
                DOBaseCollection attribs = this.DAObject.SelectWhere(typeof(DOVehicleAttrib), Resources.v9K.bi(), attribTypes, maxSaleDate);

                foreach (DOVehicleAttrib attrib in attribs)
                {
                    if (attrib.Total360FileRef == Guid.Empty)
                    {
                        // this should never happen, but just in case
                        throw new ValidationException(Resources.v9K.bZ());
                    }

                    Photo360Client.Delete(Resources.v9K.jf(), attrib.Total360FileRef);
                    this.DAObject.Delete(attrib);
                }
            }
        }

        /// <summary>
        /// When the insurance setting is active, syncs stored insurance products with the
        /// providers; otherwise it deactivates every stored product with the insurance prefix. The
        /// dealership and its reference are checked before any provider is called.
        /// </summary>
        public void RefreshInsuranceProducts(DOContactBase salesPerson)
        {
            DOExtenSpec insuranceSetting = BRIObject.SelectExtensionSpec(ExtenSpecKey.BdcInsuranceSupportSettingGroup);
            if (insuranceSetting.Active)
            {
                // Get the current dms id

                DOContactBase dealership = BRCObject.SelectDealership(CurrentUserSession.OwnerCompanyId);
                if (dealership == null)
                {
                    // No dealership for the session's owner company stops the sync before any
                    // product is read or changed.
                    throw new ValidationException(Resources.v9K.bs());
                }
                if (dealership.Reference.Length == 0)
                {
                    // An empty reference is rejected, because every provider call below is keyed
                    // by it.
                    throw new ValidationException(Resources.v9K.bN());
                }

                // Always get the active products first

                DOBaseCollection beforeProducts = GetExistingProducts();

                // Get the products back from DealerZone and compare with the above

                DOBaseCollection afterProducts = DealerzoneAuthorizedProducts(salesPerson);

                // Holds every product to save, so all writes happen in one loop after matching and
                // deactivation are finished.
                DOBaseCollection changedProducts = new DOBaseCollection();
                foreach (DOProduct afterProduct in afterProducts)
                {
                    // A match keeps the stored product's identity and copies the service-owned
                    // values onto it; an incoming product with no match is saved as a new one.
                    DOProduct before = FindEquivalentProduct(afterProduct, beforeProducts);
                    if (before != null)
                    {
                        // We set product values from the dealerzone data

                        before.PurAmount = afterProduct.PurAmount;
                        before.PurTaxStatusEnum = afterProduct.PurTaxStatusEnum;
                        before.PurTaxAmount = afterProduct.PurTaxAmount;

                        before.Description = afterProduct.Description;

                        before.IsDorsaFenProduct = afterProduct.IsDorsaFenProduct;
                        before.SupportsInsPolicyBatch = afterProduct.SupportsInsPolicyBatch;
                        before.ClaimLimit = afterProduct.ClaimLimit;
                        before.ProductFlags = afterProduct.ProductFlags;

                        // These need to be user setable but we don't want them to be flagged as changed

                        if (insuranceSetting.VehInsSupParamUpdateRetailPrice)
                        {
                            // Retail sale and commission values follow the service only when the
                            // setting asks for it; otherwise the prices the user entered stay.
                            before.SaleAmount = afterProduct.SaleAmount;
                            before.SaleTaxStatusEnum = afterProduct.SaleTaxStatusEnum;
                            before.SaleTaxAmount = afterProduct.SaleTaxAmount;
                            before.SaleComAmount = afterProduct.SaleComAmount;
                            before.SaleComTaxStatusEnum = afterProduct.SaleComTaxStatusEnum;
                            before.SaleComTaxAmount = afterProduct.SaleComTaxAmount;
                        }

                        // for states that are inspecific but work on all both, firstly it defaults to inactive, but if it previously was active it stays active
                        if (!(insuranceSetting.VehInsSupParamDoNotActivateProducts))
                            before.Active = true;

                        // An updated stored product is saved even when none of the copied values
                        // actually differ.
                        changedProducts.Add(before);
                    }
                    else
                    {
                        changedProducts.Add(afterProduct);
                    }
                }
                // Check to see if any exisiting products have been removed

                if (string.IsNullOrWhiteSpace(afterProducts.ErrorMessages)) // if DZ didn't return exception
                {
                    // Deactivation runs only when every provider answered, since a provider that
                    // failed gave no data and its stored products would otherwise be switched off.
                    foreach (DOProduct beforeProduct in beforeProducts)
                    {
                        bool productFound = FindEquivalentProduct(beforeProduct, afterProducts) != null;

                        if (!productFound)
                        {
                            //if it is a retail product but there is no selected user to provide the pricing, then do not change product to be inactive
                            bool isAllowedToBeRemoved = true;

                            // A product whose ProductRefEnum is one of the numbered 405 codes (405_001 to
                            // 405_303; the members named after them take the values that follow) is kept
                            // active when no sales person is passed, because the AutosureV2 call then had
                            // no name to price with.
                            if (beforeProduct.ProductRefEnum >= ProductRefEnum.InsSupElbelio_Autosure_Breakdown
                                && beforeProduct.ProductRefEnum <= ProductRefEnum.InsSupElbelio_Quest_VehicleInsurance
                                && salesPerson == null)
                                isAllowedToBeRemoved = false;

                            //we should only make active products inactive, this is to prevent other already inactive products going through and getting set to active inappropriately
                            if (isAllowedToBeRemoved && beforeProduct.Active)
                            {
                                // Only products that are still active are switched off and queued;
                                // already inactive ones are left alone and not saved again.
                                beforeProduct.Active = false;
                                changedProducts.Add(beforeProduct);
                            }
                        }
                    }
                }
                // Now store the changes

                foreach (DOProduct changedProduct in changedProducts)
                    BRTObject.SaveProduct(null, changedProduct);

                // Handle errors

                if (!string.IsNullOrEmpty(afterProducts.ErrorMessages))
                {
                    // Thrown after the saves, so products from the providers that did answer are
                    // still stored. The message joins the errors of every provider that failed.
                    throw new ValidationException(afterProducts.ErrorMessages);
                }
            }
            else
            {
                // Get the existing products and mark them as inactive

                DOBaseCollection existingProducts = SelectProductsAdmin(GetInsurancePrefix());
                foreach (DOProduct product in existingProducts)
                {
                    // Each product is deactivated through SetActiveProduct, not the SaveProduct
                    // loop used by the active branch.
                    BRTObject.SetActiveProduct(product, false);
                }
            }
        }

        public DOBaseCollection GetExistingProducts()
        {
            // Includes inactive products, so GetValidationRequirements and the sync both see every
            // product with the insurance prefix.
            return GetExistingProducts(true);
        }

        /// <summary>
        /// Every product, inactive ones included, whose ProductRefEnum name starts with the prefix.
        /// </summary>
        private DOBaseCollection SelectProductsAdmin(string productRefPrefix)
        {
            // Loads every DOProduct row and filters in memory on the text of the enum member's
            // name, so whether a product belongs depends on how its ProductRefEnum member is
            // named.
            return this.DAObject.Select(typeof(DOProduct)).GetItems<DOProduct>(p => p.ProductRefEnum.ToString().StartsWith(productRefPrefix));
        }

        /// <summary>
        /// As CheckPhoto360, but a failure while checking counts as not enabled.
        /// </summary>
        private bool CurrentTotalEnabledWithoutException()
        {
            try
            {
                // Any exception from the check, whatever its type, is caught below and turned into
                // false.
                return CheckPhoto360();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The prefix comes from GetInsurancePrefix; with includeInactive false, only active
        /// products are kept.
        /// </summary>
        public DOBaseCollection GetExistingProducts(bool includeInactive)
        {
            DOBaseCollection products = SelectProductsAdmin(GetInsurancePrefix());
            if (!includeInactive)
            {
                products = products.GetItems<DOProduct>(pr => pr.Active);
            }
            return products;
        }

        /// <summary>
        /// Calls each provider on its own and collects failures in ErrorMessages, so one provider
        /// being down does not stop the others. A provider that failed still goes to
        /// GetAuthorisedProducts with a null array.
        /// </summary>
        private DOBaseCollection DealerzoneAuthorizedProducts(DOContactBase salesPerson)
        {
            // ErrorMessages starts empty so the appends below build up the text, and
            // RefreshInsuranceProducts can test it for emptiness.
            DOBaseCollection products = new DOBaseCollection();
            // Get back the products that are authorised

            products.ErrorMessages = string.Empty;
            // RefreshInsuranceProducts rejects a missing dealership or empty reference before it
            // calls this method.
            DOContactBase dealership = BRCObject.SelectDealership(CurrentUserSession.OwnerCompanyId);
            DOProductOrderAuthorizedProduct[] autosureProds = null;
            DOProductOrderAuthorizedProduct[] protectaProds = null;
            DOProductOrderAuthorizedProduct[] mainstreamProds = null;
            DOProductOrderAuthorizedProduct[] questProds = null;
            DOProductOrderAuthorizedProduct[] autosureNewProds = null;

            try
            {
                // Autosure and Mainstream use the V2 call, Protecta and Quest the first version,
                // and AutosureV2 the V3 call.
                autosureProds = Service.ProductOrderGetAuthorizedProducts_V2(ProductOrderProvider.Autosure, dealership.Reference);
            }
            catch (Exception ex)
            {
                // Each failure appends its own formatted message, so two failing providers leave
                // both messages in one string.
                products.ErrorMessages += string.Format(Resources.v9K.bX(), ex.Message);
            }
            try
            {
                protectaProds = Service.ProductOrderGetAuthorizedProducts(ProductOrderProvider.Protecta, dealership.Reference);
            }
            catch (Exception ex)
            {
                products.ErrorMessages += string.Format(Resources.v9K.c8(), ex.Message);
            }
            try
            {
                mainstreamProds = Service.ProductOrderGetAuthorizedProducts_V2(ProductOrderProvider.Mainstream, dealership.Reference);
            }
            catch (Exception ex)
            {
                products.ErrorMessages += string.Format(Resources.v9K.cb(), ex.Message);
            }
            try
            {
                questProds = Service.ProductOrderGetAuthorizedProducts(ProductOrderProvider.Quest, dealership.Reference);
            }
            catch (Exception ex)
            {
                products.ErrorMessages += string.Format(Resources.v9K.cc(), ex.Message);
            }
            
            // AutosureV2 is skipped entirely from the BDC portal. Elsewhere, its names are null
            // when no sales person is passed, which RefreshInsuranceProducts treats as a reason to
            // keep unmatched products of those codes active.
            if (CurrentUserSession.UserInterface != UserInterface.BDCPortal)
                {
                try
                {
                    autosureNewProds = Service.ProductOrderGetAuthorizedProducts_V3(ProductOrderProvider.AutosureV2, dealership.Reference, salesPerson?.FirstName, salesPerson?.Name);
                }
                catch (Exception ex)
                {
                    products.ErrorMessages += string.Format(Resources.v9K.b_(), ex.Message);
                }
                // Added before the other providers, and only outside the portal; a failed call
                // still passes its null array.
                products.Add(GetAuthorisedProducts(ProductOrderProvider.AutosureV2, autosureNewProds));
            }
            // The remaining four providers are always added, in this fixed order, whether or not
            // their call succeeded.
            products.Add(GetAuthorisedProducts(ProductOrderProvider.Autosure, autosureProds));
            products.Add(GetAuthorisedProducts(ProductOrderProvider.Protecta, protectaProds));
            products.Add(GetAuthorisedProducts(ProductOrderProvider.Mainstream, mainstreamProds));
            products.Add(GetAuthorisedProducts(ProductOrderProvider.Quest, questProds));
            return products;
        }

        /// <summary>
        /// Linear search for the first product in the collection with the same class, subclass,
        /// supplier, name, reference, variant and period. It then also requires the same claim
        /// limit, benefit range and step, joint factor and ref enum. The excess matches when the
        /// two are equal, or when the excess of the product in the collection is zero. The zero
        /// test applies only to the collection's product, not the one passed. For example, a
        /// collection product with excess 0 matches a passed product with excess 500, but not the
        /// reverse.
        /// </summary>
        private DOProduct FindEquivalentProduct(DOProduct product, DOBaseCollection products)
        {
            foreach (DOProduct existingProduct in products)
            {
                if (existingProduct.ProductClass == product.ProductClass
                    && existingProduct.ProductSubClass == product.ProductSubClass
                    && existingProduct.PrefSupplierId == product.PrefSupplierId
                    && existingProduct.Name == product.Name
                    && existingProduct.Reference == product.Reference
                    && existingProduct.ProductVariant == product.ProductVariant
                    && existingProduct.PeriodCount == product.PeriodCount
                    && existingProduct.PeriodEnum == product.PeriodEnum)
                {
                    if (existingProduct.ExcessAmount == 0 || existingProduct.ExcessAmount == product.ExcessAmount)
                    {
                        if (existingProduct.ClaimLimit == product.ClaimLimit
                        && existingProduct.BenefitFrom == product.BenefitFrom
                        && existingProduct.BenefitTo == product.BenefitTo
                        && existingProduct.BenefitStep == product.BenefitStep
                        && existingProduct.JointFactor == product.JointFactor
                        && existingProduct.ProductRefEnum == product.ProductRefEnum)
                        {
                            return existingProduct;
                        }
                    }
                }
            }
            return null;
        }

        public DOConfigForm GetValidationRequirements(ProductClass productClass)
        {
            // Uses all insurance-prefix products, inactive ones included, so an inactive sub-class
            // still adds its fields.
            DOBaseCollection products = GetExistingProducts();
            return GetValidationRequirements(products, productClass);
        }

        /// <summary>
        /// Builds the form fields for a product class. Insurance always gets year, make/model,
        /// country code and airbag count, and each product class present in the collection adds its
        /// related ref enum and any of its fields not yet in the form. The HasConfigField checks
        /// stop a shared field, such as body type, from being added twice. Example: products of
        /// classes Insurance and AutoSecure give the four base fields, then body type, fuel type,
        /// drive wheels, power, classification, first registration and Nright, then only
        /// transmission type. Any class other than Insurance or QuoteToken returns an empty form.
        /// </summary>
        private DOConfigForm GetValidationRequirements(DOBaseCollection products, ProductClass productClass)
        {
            DOConfigForm requirements = new DOConfigForm();

            // add any generic requirements here
            if (productClass == ProductClass.Insurance)
            {
                requirements.ConfigFields.Add(GetConfigField(FormFieldType.YearField));
                requirements.ConfigFields.Add(GetConfigField(FormFieldType.MakeModelField));
                requirements.ConfigFields.Add(GetConfigField(FormFieldType.CountryCodeField));
                requirements.ConfigFields.Add(GetConfigField(FormFieldType.NumAirbagsField));

                // add any product relateed requirements here, only add the requirements if there are any supported products

                if (products.GetItems<DOProduct>(pr => pr.ProductClass == ProductClass.Insurance).Count > 0)
                {
                    // Related ref enums record which product families the fields were added for,
                    // one entry per class found.
                    requirements.RelatedProductRefEnums.Add(ProductRefEnum.EvoXcessInsurance);

                    // there is no way to limit the type, so i need to add all common fields and have to hide whatever is overlapping
                    if (!requirements.HasConfigField(FormFieldType.BodyTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.BodyTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.FuelTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.FuelTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.DriveWheelsField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.DriveWheelsField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.PowerklwField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.PowerklwField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.VehicleKlassificationField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.VehicleKlassificationField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.FirstRegistrationDateField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.FirstRegistrationDateField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.Nright))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.Nright));
                    }
                }
                if (products.GetItems<DOProduct>(pr => pr.ProductClass == ProductClass.AutoPrestige).Count > 0)
                {
                    requirements.RelatedProductRefEnums.Add(ProductRefEnum.AutoPrestigeMechanicalBreakdown);
                    // there is no way to limit the type, so i need to add all common fields and have to hide whatever is overlapping
                    if (!requirements.HasConfigField(FormFieldType.BodyTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.BodyTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.EngineSizeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.EngineSizeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.OdometerField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.OdometerField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.FuelTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.FuelTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.VehicleKlassificationField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.VehicleKlassificationField));
                    }
                }
                if (products.GetItems<DOProduct>(pr => pr.ProductClass == ProductClass.AutoSecure).Count > 0)
                {
                    requirements.RelatedProductRefEnums.Add(ProductRefEnum.AutoSecureMechanicalBreakdown);
                    // there is no way to limit the type, so i need to add all common fields and have to hide whatever is overlapping
                    if (!requirements.HasConfigField(FormFieldType.BodyTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.BodyTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.FuelTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.FuelTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.TransmissionTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.TransmissionTypeField));
                    }
                }
                if (products.GetItems<DOProduct>(pr => pr.ProductClass == ProductClass.AutoCover).Count > 0)
                {
                    requirements.RelatedProductRefEnums.Add(ProductRefEnum.AutoCoverMechanicalBreakdown);
                    // there is no way to limit the type, so i need to add all common fields and have to hide whatever is overlapping
                    if (!requirements.HasConfigField(FormFieldType.BodyTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.BodyTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.FuelTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.FuelTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.TransmissionTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.TransmissionTypeField));
                    }
                }
                if (products.GetItems<DOProduct>(pr => pr.ProductClass == ProductClass.AutoOne).Count > 0)
                {
                    requirements.RelatedProductRefEnums.Add(ProductRefEnum.AutoOneMechanicalBreakdown);
                    // there is no way to limit the type, so i need to add all common fields and have to hide whatever is overlapping
                    if (!requirements.HasConfigField(FormFieldType.BodyTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.BodyTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.EngineSizeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.EngineSizeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.OdometerField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.OdometerField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.FuelTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.FuelTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.TransmissionTypeField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.TransmissionTypeField));
                    }
                    if (!requirements.HasConfigField(FormFieldType.VehicleKlassificationField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.VehicleKlassificationField));
                    }
                }
            }
            else if (productClass == ProductClass.QuoteToken)
            {
                requirements.ConfigFields.Add(GetConfigField(FormFieldType.YearField));

                // QuoteToken always gets the year field; Nright and make/model are added only when
                // a QuoteToken product exists.
                if (products.GetItems<DOProduct>(pr => pr.ProductClass == ProductClass.QuoteToken).Count > 0)
                {
                    requirements.RelatedProductRefEnums.Add(ProductRefEnum.QuoteTokenTyre);

                    if (!requirements.HasConfigField(FormFieldType.Nright))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.Nright));
                    }
                    if (!requirements.HasConfigField(FormFieldType.MakeModelField))
                    {
                        requirements.ConfigFields.Add(GetConfigField(FormFieldType.MakeModelField));
                    }
                }
            }
            return requirements;
        }

        /// <summary>
        /// Joins each field's custom message in form order with no separator. An empty result means
        /// no field reported a message.
        /// </summary>
        public string ValidateVehicle(DOVehicle vehicle, DOSale sale, DOConfigForm validationReqs)
        {
            string errors = string.Empty;

            foreach (DOConfigField field in validationReqs.ConfigFields)
            {
                errors += GetCustomValidationMessage(vehicle, sale, validationReqs, field);
            }

            return errors;
        }
    }
}
