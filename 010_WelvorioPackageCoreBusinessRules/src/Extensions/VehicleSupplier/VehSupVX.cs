/*
 * Imports vehicles bought through a wholesale API as vehicle import hold records. RunService sends
 * the ImportPurchasedVehicles service type to ImportPurchasedVehicles. That method reads purchases
 * from BRBrinoTraAPI or BRElbelioAPI, depending on the session's user interface, and turns
 * BrinoTra results into the DTOWholesale shape first. Each purchase whose dealership account is
 * not claimed by an active MCI or DZ extension spec becomes a DOVehicleImpHold. Its supplier
 * contact is found by search or created, and the record is added to the caller's collection before
 * SaveResults runs. HTTP failures are rethrown as authentication or operation exceptions, and
 * other failures inside the import as ValidationException.
 */
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using Microsoft.Rest;
using Elbelio.Api.Models;
using BrinoTra.Api.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using DTODealershipResultMci = BrinoTra.Api.Models.DTODealershipResult;
using DTOImageFilePath = BrinoTra.Api.Models.DTOImageFilePath;
using DTOVehicleComment = BrinoTra.Api.Models.DTOVehicleComment;
using ValidationException = GarveRo.Core.Common.Exceptions.ValidationException;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    /// <summary>
    /// Vehicle supplier extension that works through the base class's CurrentBR* business rule
    /// objects, CurrentUserSession and ExtenSpec. It keeps no state of its own beyond constants, so
    /// one instance can run the import more than once.
    /// </summary>
    public class VehSupVX : VehSupBase
    {
        /// <summary>
        /// Dealership account whose purchases are skipped while the MCI extension spec is active.
        /// </summary>
        private const int DX_VROAD_ACCOUNT_ID = 1042;
        /// <summary>
        /// Dealership account whose purchases are skipped while the DZ extension spec is active.
        /// </summary>
        private const int PAK_JCLE_ACCOUNT_ID = 901;
        /// <summary>
        /// Separator for ImageNameCSV.
        /// </summary>
        private const string CHAR_COMMA = ",";
        /// <summary>
        /// Message text for the AuthenticationException thrown when the API reply says
        /// authorization was denied.
        /// </summary>
        private static string SECURITY_AUTH_EXCEPTION => string.Empty;
        /// <summary>
        /// Message text for the HttpOperationException that wraps any other HTTP failure.
        /// </summary>
        private static string OPERATION_FAILED_EXCEPTION => string.Empty;

        /// <summary>
        /// Passes the session, this extension's spec and the progress handler straight to
        /// VehSupBase; nothing else is set up here.
        /// </summary>
        public VehSupVX(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) :
            base(userSession, extenSpec, progressEventHandler)
        {
        }

        /// <summary>
        /// Only ExtenServiceType.ImportPurchasedVehicles does anything; any other service type
        /// returns without touching result. extenParams is not read.
        /// </summary>
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
        {
            if (extenServiceType == ExtenServiceType.ImportPurchasedVehicles)
            {
                // Import must finish filling result before SaveResults is given the collection. An
                // exception from the import skips the save entirely.
                RunImportPurchasedVehicles(result);
                SaveResults(result);
            }
        }

        /// <summary>
        /// Public entry that fills result without saving it, unlike RunService.
        /// </summary>
        public void RunImportPurchasedVehicles(DOBaseCollection result)
        {
            ImportPurchasedVehicles(result);
        }

        /// <summary>
        /// Appends one DOVehicleImpHold per eligible purchase to result. The two extension specs
        /// are read before the try block, so a failure there is not wrapped in the exceptions
        /// below.
        /// </summary>
        private void ImportPurchasedVehicles(DOBaseCollection result)
        {
            DOExtenSpec mciExtenSpec = CurrentBRInterface.SelectExtensionSpec(ExtenSpecKey.MCI);
            DOExtenSpec dzExtenSpec = CurrentBRInterface.SelectExtensionSpec(ExtenSpecKey.DZ);

            try
            {
                List<DTOWholesalePurchasedVehicle> purchasedVehicles = null;

                // BrinoTra purchases come back as DTOPurchasedVehicle and are first copied into
                // the DTOWholesale shape. The loop below can then treat both API sources the same
                // way.
                if (CurrentUserSession.UserInterface == UserInterface.BrinoTraAPI)
                {
                    var brBrinoTraApi = new BRBrinoTraAPI(CurrentUserSession);
                    var purchasedVehiclesMci = brBrinoTraApi.GetPurchasedVehicles();
                    purchasedVehicles = new List<DTOWholesalePurchasedVehicle>();
                    foreach (DTOPurchasedVehicle purchasedVehicle in purchasedVehiclesMci)
                    {
                        purchasedVehicles.Add(ConvertPurchasedVehicle(purchasedVehicle));
                    }
                }
                else
                {
                    var brElbelioApi = new BRElbelioAPI(CurrentUserSession);
                    purchasedVehicles = brElbelioApi.GetPurchasedVehicles();
                }

                // Every purchase goes through the same filter and conversion, whichever API
                // supplied it.
                foreach (DTOWholesalePurchasedVehicle purchasedVehicle in purchasedVehicles)
                {
                    // Purchases from any account other than the two constants are always imported.
                    bool isVehicleImportActive = true;

                    // Example: a purchase from account 901 is imported only while the DZ spec is
                    // inactive, and one from 1042 only while the MCI spec is inactive.
                    switch (purchasedVehicle.Vehicle.Dealership.AccountID)
                    {
                        case PAK_JCLE_ACCOUNT_ID:
                            isVehicleImportActive = !dzExtenSpec.Active;
                            break;
                        case DX_VROAD_ACCOUNT_ID:
                            isVehicleImportActive = !mciExtenSpec.Active;
                            break;
                    }

                    if (isVehicleImportActive)
                    {
                        result.Add(ConvertPurchasedVehicle(purchasedVehicle));
                    }
                }
            }
            catch (Microsoft.Rest.HttpOperationException httpOperationException)
            {
                // An HTTP failure whose reply body contains the denial text becomes an
                // AuthenticationException. A failure with no Response, or with any other body, is
                // wrapped in a new HttpOperationException. Exceptions thrown inside this catch are
                // not caught by the catch below.
                if (httpOperationException.Response != null && httpOperationException.Response.Content.Contains("Authorization has been denied"))
                {
                    throw new System.Security.Authentication.AuthenticationException(SECURITY_AUTH_EXCEPTION);
                }
                else
                {
                    throw new HttpOperationException(OPERATION_FAILED_EXCEPTION, httpOperationException);
                }
            }
            catch (Exception e)
            {
                // Any other error in the fetch or conversion becomes a ValidationException with
                // the same message, including InvalidOperationException from reading .Value on an
                // empty nullable field.
                throw new ValidationException(e.Message, e);
            }
        }

        #region Purchase Vehicle

        /// <summary>
        /// Builds one import hold record from a wholesale purchase. The full purchase is stored as
        /// JSON in ImportData, and supplier lookup or creation runs last. Nullable fields read with
        /// .Value (amount, dates, year, engine size, doors, seats, odometer) must be present, or
        /// the call throws.
        /// </summary>
        private DOVehicleImpHold ConvertPurchasedVehicle(DTOWholesalePurchasedVehicle purchasedVehicle)
        {
            DTOWholesaleVehicle vehicle = purchasedVehicle.Vehicle;

            DOVehicleImpHold importVehicle = CurrentBRVehicle.CreateVehicleImpHold(ExtenSpec);
            importVehicle.VehicleClass = VehicleClass.PassengerVehicle;
            importVehicle.ImportData = JsonConvert.SerializeObject(purchasedVehicle);
            importVehicle.Reference = vehicle.VehicleID.ToString();
            importVehicle.Description = vehicle.Detail;
            importVehicle.PurchaseAmount = (decimal)purchasedVehicle.Amount.Value;
            importVehicle.PurchaseDate = purchasedVehicle.UpdatedDate.Value;
            // Currency is fixed to the CODE_NZD currency with an exchange rate of 1, whatever the
            // source amount was.
            importVehicle.PurchaseCurrencyId = CurrentBREnvironment.SelectCurrency(DOCurrency.CODE_NZD).Id;
            importVehicle.ExchangeRate = 1;
            importVehicle.RegYear = (int)vehicle.VehicleYear.Value;
            importVehicle.Manu = vehicle.ManufacturerDescription;
            importVehicle.Model = vehicle.ModelDescription;
            importVehicle.Variant = vehicle.VariantDescription;
            importVehicle.ChassisNo = vehicle.ChassisNum;
            // A non-blank description is preferred over the display text. The same fallback is
            // used for interior colour and, below, for transmission.
            importVehicle.ExtColor1 = !string.IsNullOrWhiteSpace(vehicle.ExteriorColourDescription) ? vehicle.ExteriorColourDescription : vehicle.ExtColourDisplay;
            importVehicle.IntColor1 = !string.IsNullOrWhiteSpace(vehicle.InteriorColourDescription) ? vehicle.InteriorColourDescription : vehicle.IntColourDisplay;
            importVehicle.BodyStyle = vehicle.BodyStyleDisplay;
            importVehicle.EngineSize = (int)vehicle.EngineSize.Value;
            importVehicle.EngineSizeUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)vehicle.EngineSizeUnitID.Value).Id;
            importVehicle.FuelType1 = vehicle.FuelTypeDisplay;

            importVehicle.Transmission = !string.IsNullOrWhiteSpace(vehicle.TransmissionDescription) ? vehicle.TransmissionDescription : vehicle.TransmissionDisplay;

            // Matching is exact and case-sensitive. "Automatic (8sp)" gives type 10, "Double
            // Clutch" 30 and "Automatic" 20. Anything else, such as "automatic" or "Manual", falls
            // to 1000000.
            if (importVehicle.Transmission == "Automatic (8sp)")
            {
                importVehicle.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 10).Id;
            }
            else if (importVehicle.Transmission == "Double Clutch")
            {
                importVehicle.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 30).Id;
            }
            else if (importVehicle.Transmission == "Automatic")
            {
                importVehicle.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 20).Id;
            }
            else
            {
                importVehicle.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 1000000).Id;
            }

            // Zero or negative counts leave DoorNo, and below SeatNo, at whatever
            // CreateVehicleImpHold set.
            if (vehicle.DoorsNum.Value > 0)
            {
                importVehicle.DoorNo = vehicle.DoorsNum.Value;
            }

            if (vehicle.SeatsNum.Value > 0)
            {
                importVehicle.SeatNo = vehicle.SeatsNum.Value;
            }

            // Odometer status and unit always use internal lookup code 10. The odometer date is
            // taken from OnYardArrivalDate, which the BrinoTra conversion fills from the vehicle's
            // UpdatedDate.
            importVehicle.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, 10).Id;
            importVehicle.OdoReading = vehicle.OdometerReading.Value;
            importVehicle.OdoUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, 10).Id;
            importVehicle.OdoDate = vehicle.OnYardArrivalDate.Value;
            importVehicle.Features = vehicle.FeaturesDescription;
            importVehicle.AuctionSheet = vehicle.AuctionSheetUrl;

            // Collects image URIs in source order, leaving out blank ones and any equal to the
            // auction sheet URL. Example: "a.jpg", the sheet URL and "" give ImageNameCSV "a.jpg".
            List<string> imageNames = new List<string>();
            foreach (DTOWholesaleVehicleImageFilepath imagefile in vehicle.ImageFilePaths)
            {
                if (imagefile.Uri != vehicle.AuctionSheetUrl && !string.IsNullOrWhiteSpace(imagefile.Uri))
                {
                    imageNames.Add(imagefile.Uri);
                }
            }
            importVehicle.ImageNameCSV = string.Join(CHAR_COMMA, imageNames);
            // A missing grade and the text "Unknown" both end up as an empty string.
            importVehicle.AuctionGrade = vehicle.AuctionGrade?.ToString() ?? string.Empty;
            if (importVehicle.AuctionGrade == "Unknown")
            {
                importVehicle.AuctionGrade = string.Empty;
            }
            importVehicle.AuctionSheet = vehicle.AuctionSheetUrl;
            importVehicle.PurchaseDate = purchasedVehicle.UpdatedDate.Value;
            importVehicle.PurchaseAmount = (decimal)purchasedVehicle.Amount.Value;
            importVehicle.PurchaseTypeEnum = VehiclePurchaseType.LimePurchaseWOGST;
            
            importVehicle.PurchaseCurrencyId = CurrentBREnvironment.SelectCurrency(DOCurrency.CODE_NZD).Id;

            // Purchase tax is non-creditable and computed as Amount times 0.1304. Example: an
            // Amount of 10000 gives a TaxAmount of 1304.
            importVehicle.PurchaseTaxStatusEnum = TaxStatusEnum.NonCreditable;
            importVehicle.TaxAmount = (decimal)(purchasedVehicle.Amount * 0.1304);

            // Freight and compliance always start at zero with zero-rated tax status.
            importVehicle.FreightAmount = 0;
            importVehicle.FreightTaxStatusEnum = TaxStatusEnum.Zero;
            importVehicle.ComplianceAmount = 0;
            importVehicle.ComplianceTaxStatusEnum = TaxStatusEnum.Zero;

            // May create and save a company, and possibly a city lookup, before this record is
            // returned to the caller.
            importVehicle.SupplierContactId = FindOrCreateSupplier(vehicle);

            return importVehicle;
        }

        /// <summary>
        /// Returns the Id of an existing supplier contact, or of a new company built from the
        /// dealership. Candidate keys are tried in order: NZ business number, email, phone, then
        /// trading name.
        /// </summary>
        private Guid FindOrCreateSupplier(DTOWholesaleVehicle vehicle)
        {
            List<string> keys = new List<string>()
            {
                vehicle.Dealership.NzBusinessNumber,
                vehicle.Dealership.EmailAddress,
                vehicle.Dealership.Phone1,
                vehicle.Dealership.Account.TradingName
            };

            foreach (string key in keys)
            {
                // Keys that are blank or 5 characters or shorter are skipped. Example: phone
                // "12345" is not searched, but "123456" is. The first contact of the first
                // non-empty search result is used, even if there are several.
                if (!string.IsNullOrWhiteSpace(key) && key.Length > 5)
                {
                    DOBaseCollection collection = CurrentBRCompany.SearchContacts(ContactView.Search, key, ContactType.Supplier, ContactType.Supplier);
                    if (collection.Count > 0)
                    {
                        return collection[0].Id;
                    }
                }
            }

            // Reached only when no key matched. The comment records the local time of creation.
            DOCompany supplier = CurrentBRCompany.CreateCompany();
            supplier.Comment = $"This company was automatically imported by the DealerCloud Limepackage on {System.DateTime.Now}";
            supplier.Name = vehicle.Dealership.Account.TradingName;
            supplier.PhysicalAddress1 = vehicle.Dealership.Address1;
            supplier.PhysicalAddress2 = vehicle.Dealership.Address2;
            supplier.PhysicalSuburb = vehicle.Dealership.Suburb;

            // The city is matched case-insensitively by name among existing LocationCity lookups.
            // If none matches, a new lookup is created with that name as its code, name and
            // reference, and is saved before the company refers to it.
            if (!string.IsNullOrWhiteSpace(vehicle.Dealership.City))
            {
                DOLookupExternal city = CurrentBREnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.LocationCity, Guid.Empty, false)
                    .GetFirstItem<DOLookupExternal>(c => c.Name.Equals(vehicle.Dealership.City, System.StringComparison.InvariantCultureIgnoreCase));

                if (city == null)
                {
                    city = CurrentBREnvironment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.LocationCity);
                    city.Code = vehicle.Dealership.City;
                    city.Name = vehicle.Dealership.City;
                    city.Reference = vehicle.Dealership.City;
                    CurrentBREnvironment.SaveLookupExternal(null, city);
                }

                if (city != null)
                {
                    supplier.PhysicalCity = city;
                    supplier.PhysicalCityId = city.Id;
                }
            }

            supplier.PhysicalPostCode = vehicle.Dealership.PostCode;
            supplier.IsSameAddress = true;
            supplier.Phone = vehicle.Dealership.Phone1;
            supplier.PrimaryEmail = vehicle.Dealership.EmailAddress;
            supplier.MEDTraderNumber = vehicle.Dealership.MedNumber;
            supplier.NZBN = vehicle.Dealership.NzBusinessNumber;

            // The company is saved before its Id is returned, so the import record points at a
            // stored contact.
            CurrentBRCompany.SaveCompany(null, supplier);

            return supplier.Id;
        }

        /// <summary>
        /// Copies a BrinoTra purchase field by field into the DTOWholesale shape so
        /// ImportPurchasedVehicles can handle both sources alike. Shortlist, image paths and
        /// comments are copied in separate steps after the object is built. OnYardArrivalDate is
        /// taken from the vehicle's UpdatedDate.
        /// </summary>
        private DTOWholesalePurchasedVehicle ConvertPurchasedVehicle(DTOPurchasedVehicle purchasedVehicle)
        {
            DTOWholesalePurchasedVehicle dTOWholesalePurchasedVehicle = new DTOWholesalePurchasedVehicle()
            {
                Amount = purchasedVehicle.Amount,
                BuyerComment = purchasedVehicle.BuyerComment,
                BuyerDealership = ConvertDealershipResult(purchasedVehicle.BuyerDealership),
                BuyerDealershipID = purchasedVehicle.BuyerDealershipID,
                CreatedDate = purchasedVehicle.CreatedDate,
                MetadataAccessGranted = purchasedVehicle.MetadataAccessGranted,
                MetadataAccessRequested = purchasedVehicle.MetadataAccessRequested,
                MetadataRetrieved = purchasedVehicle.MetadataRetrieved,
                OfferStatus = purchasedVehicle.OfferStatus,
                OfferType = purchasedVehicle.OfferType,
                SellerComment = purchasedVehicle.SellerComment,
                UpdatedDate = purchasedVehicle.UpdatedDate,
                Vehicle = new DTOWholesaleVehicle()
                {
                    AuctionGrade = purchasedVehicle.Vehicle.AuctionGrade.ToString(),
                    AuctionSheetUrl = purchasedVehicle.Vehicle.AuctionSheetUrl,
                    AvailabilityStatusDisplay = purchasedVehicle.Vehicle.AvailabilityStatusDisplay,
                    AvailabilityStatusID = purchasedVehicle.Vehicle.AvailabilityStatusID,
                    BodyStyleDisplay = purchasedVehicle.Vehicle.BodyStyleDisplay,
                    BodyStyleID = purchasedVehicle.Vehicle.BodyStyleID,
                    ChassisNum = purchasedVehicle.Vehicle.ChassisNum,
                    CountryLocationID = purchasedVehicle.Vehicle.CountryLocationID,
                    CountryRegistered = purchasedVehicle.Vehicle.CountryRegistered,
                    CountryRegisteredID = purchasedVehicle.Vehicle.CountryRegisteredID,
                    Comments = new List<DTOWholesaleVehicleComment>(),
                    CreatedDate = purchasedVehicle.Vehicle.CreatedDate,
                    Dealership = ConvertDealershipResult(purchasedVehicle.Vehicle.Dealership),
                    DealershipRegion = purchasedVehicle.Vehicle.DealershipRegion,
                    DefaultImageName = purchasedVehicle.Vehicle.DefaultImageName,
                    Detail = purchasedVehicle.Vehicle.Detail,
                    DisplayText = purchasedVehicle.Vehicle.DisplayText,
                    DoorsNum = purchasedVehicle.Vehicle.DoorsNum,
                    EngineSize = purchasedVehicle.Vehicle.EngineSize,
                    EngineSizeUnitDisplay = purchasedVehicle.Vehicle.EngineSizeUnitDisplay,
                    EngineSizeUnitID = purchasedVehicle.Vehicle.EngineSizeUnitID,
                    Eta = purchasedVehicle.Vehicle.Eta,
                    ExtColourDisplay = purchasedVehicle.Vehicle.ExtColourDisplay,
                    ExteriorColourDescription = purchasedVehicle.Vehicle.ExteriorColourDescription,
                    ExteriorColourID = purchasedVehicle.Vehicle.ExteriorColourID,
                    FeaturesDescription = purchasedVehicle.Vehicle.FeaturesDescription,
                    FuelLastQuery = purchasedVehicle.Vehicle.FuelLastQuery,
                    FuelMileage = purchasedVehicle.Vehicle.FuelMileage,
                    FuelNote = purchasedVehicle.Vehicle.FuelNote,
                    FuelReference = purchasedVehicle.Vehicle.FuelReference,
                    FuelStarRating = purchasedVehicle.Vehicle.FuelStarRating,
                    FuelTypeDisplay = purchasedVehicle.Vehicle.FuelTypeDisplay,
                    FuelTypeID = purchasedVehicle.Vehicle.FuelTypeID,
                    FuelYearlyCost = purchasedVehicle.Vehicle.FuelYearlyCost,
                    ImageFilePaths = new List<DTOWholesaleVehicleImageFilepath>(),
                    IntColourDisplay = purchasedVehicle.Vehicle.IntColourDisplay,
                    InteriorColourDescription = purchasedVehicle.Vehicle.InteriorColourDescription,
                    InteriorColourID = purchasedVehicle.Vehicle.InteriorColourID,
                    IsActive = purchasedVehicle.Vehicle.IsActive,
                    IsImported = purchasedVehicle.Vehicle.IsImported,
                    IsImportedDamaged = purchasedVehicle.Vehicle.IsImportedDamaged,
                    IsSecurityRegistered = purchasedVehicle.Vehicle.IsSecurityRegistered,
                    MakeDisplay = purchasedVehicle.Vehicle.MakeDisplay,
                    ManufacturerDescription = purchasedVehicle.Vehicle.ManufacturerDescription,
                    ManufacturerID = purchasedVehicle.Vehicle.ManufacturerID,
                    ModelDescription = purchasedVehicle.Vehicle.ModelDescription,
                    MyVehicle = purchasedVehicle.Vehicle.MyVehicle,
                    NotYetComplied = purchasedVehicle.Vehicle.NotYetComplied,
                    NzPlateNum = purchasedVehicle.Vehicle.NzPlateNum,
                    OdometerReading = purchasedVehicle.Vehicle.OdometerReading,
                    OdometerStatusID = purchasedVehicle.Vehicle.OdometerStatusID,
                    OnYardArrivalDate = purchasedVehicle.Vehicle.UpdatedDate,
                    RegionCaption = purchasedVehicle.Vehicle.RegionCaption,
                    RegionID = purchasedVehicle.Vehicle.RegionID,
                    RetailPrice = purchasedVehicle.Vehicle.RetailPrice,
                    SeatsNum = purchasedVehicle.Vehicle.SeatsNum,
                    Shortlisted = purchasedVehicle.Vehicle.Shortlisted,
                    SpecialPrice = purchasedVehicle.Vehicle.SpecialPrice,
                    Tagline = purchasedVehicle.Vehicle.Tagline,
                    Title = purchasedVehicle.Vehicle.Title,
                    TransmissionDescription = purchasedVehicle.Vehicle.TransmissionDescription,
                    TransmissionDisplay = purchasedVehicle.Vehicle.TransmissionDisplay,
                    TransmissionID = purchasedVehicle.Vehicle.TransmissionID,
                    TurboDisplay = purchasedVehicle.Vehicle.TurboDisplay,
                    TurboID = purchasedVehicle.Vehicle.TurboID,
                    UpdatedDate = purchasedVehicle.Vehicle.UpdatedDate,
                    VariantDescription = purchasedVehicle.Vehicle.VariantDescription,
                    VehicleID = purchasedVehicle.Vehicle.VehicleID,
                    VehicleYear = purchasedVehicle.Vehicle.VehicleYear,
                    Vin = purchasedVehicle.Vehicle.Vin,
                    WholesalePrice = purchasedVehicle.Vehicle.WholesalePrice,
                    YearRegistered = purchasedVehicle.Vehicle.YearRegistered
                },
                VehicleID = purchasedVehicle.VehicleID,
                VehicleOfferID = purchasedVehicle.VehicleOfferID
            };
            // Shortlist is copied only when the source has one; otherwise it stays unset.
            if (purchasedVehicle.Vehicle.Shortlist != null)
            {
                dTOWholesalePurchasedVehicle.Vehicle.Shortlist = new DTOWholesaleAccountVehicleShortlist
                {
                    IsDeleted = purchasedVehicle.Vehicle.Shortlist.IsDeleted,
                    Notes = purchasedVehicle.Vehicle.Shortlist.Notes,
                    VehicleId = purchasedVehicle.Vehicle.Shortlist.VehicleId
                };
            }
            // Image paths are appended in source order into the empty list created above.
            // ConvertPurchasedVehicle later reads only their Uri values.
            foreach (DTOImageFilePath imagefile in purchasedVehicle.Vehicle.ImageFilePaths)
            {
                dTOWholesalePurchasedVehicle.Vehicle.ImageFilePaths.Add(new DTOWholesaleVehicleImageFilepath
                {
                    FileName = imagefile.FileName,
                    IsAzureImage = imagefile.IsAzureImage,
                    PhysicalPath = imagefile.PhysicalPath,
                    Sequence = imagefile.Sequence,
                    Uri = imagefile.Uri
                });
            }
            // Comments are copied one by one into the empty list created above, keeping their
            // order.
            foreach (DTOVehicleComment comment in purchasedVehicle.Vehicle.Comments)
            {
                dTOWholesalePurchasedVehicle.Vehicle.Comments.Add(new DTOWholesaleVehicleComment
                {
                    BuyerQuestion = comment.BuyerQuestion,
                    CreatedByAccountName = comment.CreatedByAccountName,
                    CreatedByName = comment.CreatedByName,
                    CreatedDate = comment.CreatedDate,
                    MyQuestion = comment.MyQuestion,
                    SellerComment = comment.SellerComment,
                    UpdatedByName = comment.UpdatedByName,
                    UpdatedDate = comment.UpdatedDate,
                    VehicleCommentId = comment.VehicleCommentId,
                    VehicleID = comment.VehicleID
                });
            }
            return dTOWholesalePurchasedVehicle;
        }

        #endregion Purchase Vehicle

        #region Dealership

        /// <summary>
        /// Maps a BrinoTra dealership, with its nested account, onto the wholesale dealership
        /// result. CountryDisplay is filled from CountryCaption. Both the dealership and its
        /// Account are dereferenced, so neither may be null.
        /// </summary>
        private DTOWholesaleDealershipResult ConvertDealershipResult(DTODealershipResultMci dealership)
        {
            return new DTOWholesaleDealershipResult()
            {
                Account = new DTOWholesaleAccountResult()
                {
                    AccountID = dealership.Account.AccountID,
                    Address1 = dealership.Account.Address1,
                    Address2 = dealership.Account.Address2,
                    AddressSingleLine = dealership.Account.AddressSingleLine,
                    City = dealership.Account.City,
                    CountryID = dealership.Account.CountryID,
                    CreatedDate = dealership.Account.CreatedDate,
                    LegalName = dealership.Account.LegalName,
                    PostCode = dealership.Account.PostCode,
                    Suburb = dealership.Account.Suburb,
                    TradingName = dealership.Account.TradingName
                },
                AccountID = dealership.AccountID,
                Address1 = dealership.Address1,
                Address2 = dealership.Address2,
                City = dealership.City,
                CountryCaption = dealership.CountryCaption,
                AddressSingleLine = dealership.AddressSingleLine,
                CountryDisplay = dealership.CountryCaption,
                CountryID = dealership.CountryID,
                DealershipID = dealership.DealershipID,
                DealershipTradingDisplayName = dealership.DealershipTradingDisplayName,
                EmailAddress = dealership.EmailAddress,
                IsWholesaleDealership = dealership.IsWholesaleDealership,
                IsWholesaleImporter = dealership.IsWholesaleImporter,
                IsWholesaleSupplier = dealership.IsWholesaleSupplier,
                MedNumber = dealership.MedNumber,
                NzBusinessNumber = dealership.NzBusinessNumber,
                Phone1 = dealership.Phone1,
                PostCode = dealership.PostCode,
                PreferredSupplier = dealership.PreferredSupplier,
                RegionCaption = dealership.RegionCaption,
                RegionID = dealership.RegionID,
                Suburb = dealership.Suburb
            };
        }

        #endregion Dealership
    }
}
