/*
 * Translates values between the local data objects and the Dealerzone service types, and wraps
 * Dealerzone service calls for campaigns, marketing and advertising resources, account settings,
 * SMS and email. Vehicle attributes are mapped either by enum switches or by substring matching on
 * lookup captions, with unmatched values falling back to a default member. GetAdvertisingSettings
 * combines per-dealership advert settings with the account settings and the converted blob
 * resources, using the private conversion helpers for each nested part. The SMS helpers share one
 * set of segment thresholds, and the Photo360 client is built lazily and cached in
 * _photo360Client.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataAccess;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Extensions;

using Photo360.Api.Sdk;
using Photo360.Api.Sdk.v1;
using GarveRo.Core.BusinessRules;
using Welvorio.Utilities.Common.Exceptions;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
using VehicleTurboType = Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleTurboType;
using DOCountry = Welvorio.Package.Core.DataObjects.DOCountry;

#endregion

// ReSharper disable CheckNamespace
namespace Welvorio.Package.Core.BusinessRules
{
    #region BRDealerzone Class

    public partial class BRDealerzone : BRBase
    {
        #region Private Methods

        /// <summary>
        /// Each named drive system maps to the service member of the same name; any other value
        /// falls through to None.
        /// </summary>
        private DealerzoneService.VehicleDriveSystem ConvertUnitedDriveType(DataObjects.VehicleDriveSystem vehicleDriveSystem)
        {
            return vehicleDriveSystem switch
            {
                DataObjects.VehicleDriveSystem.FrontWheel => DealerzoneService.VehicleDriveSystem.FrontWheel,
                DataObjects.VehicleDriveSystem.RearWheel => DealerzoneService.VehicleDriveSystem.RearWheel,
                DataObjects.VehicleDriveSystem.FourWheelDrive => DealerzoneService.VehicleDriveSystem.FourWheelDrive,
                DataObjects.VehicleDriveSystem.AllWheelDrive => DealerzoneService.VehicleDriveSystem.AllWheelDrive,
                DataObjects.VehicleDriveSystem.Other => DealerzoneService.VehicleDriveSystem.Other,
                _ => DealerzoneService.VehicleDriveSystem.None,
            };
        }

        /// <summary>
        /// Derives a turbo category from a caption string: the caption of the TurboId lookup when
        /// one is set, otherwise a caption picked from the combined feature lookups, then
        /// classified by substring tests in a fixed order.
        /// </summary>
        private VehicleTurboType ConvertUnitedTurboType(DOVehicle vehicle)
        {
            // Stays empty when nothing matches, so none of the tests below hit and the result is
            // Other.
            string turboString = string.Empty;
            if (vehicle.TurboId != Guid.Empty)
            {
                // An explicit TurboId takes precedence and the feature lookups are not scanned at
                // all.
                turboString = this.BREObject.SelectLookupExternalCaption(vehicle.TurboId);
            }
            else
            {
                // Candidates are captions containing "Twin " or containing both "Super" and
                // "Charge"; the loop does not break, so the last matching caption wins.
                foreach (DOLookupExternal doFeatureLookup in vehicle.CombinedFeatureLookups)
                {
                    if (doFeatureLookup.Caption.IndexOf("Twin ".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        turboString = doFeatureLookup.Caption;
                    }
                    else if (doFeatureLookup.Caption.IndexOf("Super".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0 &&
                                doFeatureLookup.Caption.IndexOf("Charge".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        turboString = doFeatureLookup.Caption;
                    }
                }
            }

            // "No " is tested first, so a caption containing it yields NoTurbo even if it also
            // mentions a twin or supercharger.
            if (turboString.IndexOf("No ", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                return VehicleTurboType.NoTurbo;
            }
            else if (turboString.IndexOf("Twin ".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                // TwinTurbo needs both "Twin " and "Twin-Turbo" in the caption; if TT() returns
                // its input unchanged, a caption "Twin Turbo" contains only the first and yields
                // Turbo.
                if (turboString.IndexOf("Twin-Turbo".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    return VehicleTurboType.TwinTurbo;
                }
                else
                {
                    return VehicleTurboType.Turbo;
                }
            }
            else if (turboString.IndexOf("Super".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0
                     || turboString.IndexOf("Charge".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                // Here either "Super" or "Charge" is enough, a looser test than the feature scan,
                // which needs both.
                return VehicleTurboType.Supercharger;
            }
            else
            {
                return VehicleTurboType.Other;
            }
        }

        /// <summary>
        /// Classifies where a vehicle came from: a brand-new previous-owner type wins outright,
        /// otherwise the previous country's name is compared, case-insensitively, against fixed
        /// lists of names.
        /// </summary>
        private POVehicleOriginType ConvertUnitedPrevOwnerType(DOVehicle vehicle)
        {
            // The lookup's internal enum value is cast straight to VehiclePrevOwnerType.
            VehiclePrevOwnerType vehicleTypes = (VehiclePrevOwnerType)this.BREObject.SelectLookupInternalEnum(vehicle.PrevOwnerTypeId);
            // The country is looked up before the brand-new test, even though that branch does not
            // use it.
            DOCountry prevCountry = this.BREObject.SelectCountry(vehicle.PrevCountryId);

            if (vehicleTypes == VehiclePrevOwnerType.BrandNew)
            {
                return POVehicleOriginType.NZNew;
            }
            else if (prevCountry != null && prevCountry.CountryId != Guid.Empty)
            {
                // Names are matched whole with Equals, not as substrings, so variants outside the
                // lists fall to Other.
                if (prevCountry.Name.Equals("Japan".TT(), StringComparison.InvariantCultureIgnoreCase))
                {
                    return POVehicleOriginType.Japan;
                }
                else if (prevCountry.Name.Equals("UK".TT(), StringComparison.InvariantCultureIgnoreCase)
                        || prevCountry.Name.Equals("United Kingdom".TT(), StringComparison.InvariantCultureIgnoreCase)
                        || prevCountry.Name.Equals("Germany".TT(), StringComparison.InvariantCultureIgnoreCase)
                        || prevCountry.Name.Equals("Deutschland".TT(), StringComparison.InvariantCultureIgnoreCase)
                        || prevCountry.Name.Equals("Italy".TT(), StringComparison.InvariantCultureIgnoreCase)
                        || prevCountry.Name.Equals("Italia".TT(), StringComparison.InvariantCultureIgnoreCase)
                        || prevCountry.Name.Equals("France".TT(), StringComparison.InvariantCultureIgnoreCase))
                {
                    // UK, United Kingdom, Germany, Deutschland, Italy, Italia and France all map
                    // to Europe.
                    return POVehicleOriginType.Europe;
                }
                else if (prevCountry.Name.Equals("Singapore".TT(), StringComparison.InvariantCultureIgnoreCase))
                {
                    return POVehicleOriginType.Singapore;
                }
                else if (prevCountry.Name.Equals("USA".TT(), StringComparison.InvariantCultureIgnoreCase)
                        || prevCountry.Name.Equals("US".TT(), StringComparison.InvariantCultureIgnoreCase)
                        || prevCountry.Name.Equals("United States".TT(), StringComparison.InvariantCultureIgnoreCase)
                        || prevCountry.Name.Equals("America".TT(), StringComparison.InvariantCultureIgnoreCase)
                        || prevCountry.Name.Equals("Australia".TT(), StringComparison.InvariantCultureIgnoreCase))
                {
                    // Australia is grouped with the United States names and maps to USA.
                    return POVehicleOriginType.USA;
                }
                else
                {
                    return POVehicleOriginType.Other;
                }
            }
            else
            {
                // Reached when the country is null or has an empty id, meaning no previous country
                // is recorded.
                return POVehicleOriginType.None;
            }
        }

        /// <summary>
        /// Picks an engine configuration from the cylinder count first, and only when the count is
        /// not 4, 6, 8, 10 or 12 from words in the feature captions.
        /// </summary>
        private VehicleEngineConfiguration ConvertUnitedEngineConfiguration(DOVehicle vehicle)
        {
            if (vehicle.CylinderNo == 4)
            {
                // Four cylinders map to Other, the same result as an unrecognised count.
                return VehicleEngineConfiguration.Other;
            }
            else if (vehicle.CylinderNo == 6)
            {
                return VehicleEngineConfiguration.V6;
            }
            else if (vehicle.CylinderNo == 8)
            {
                return VehicleEngineConfiguration.V8;
            }
            else if (vehicle.CylinderNo == 10)
            {
                return VehicleEngineConfiguration.V10;
            }
            else if (vehicle.CylinderNo == 12)
            {
                return VehicleEngineConfiguration.V12;
            }
            else
            {
                // Unlike the turbo scan, the first caption that matches returns immediately; if
                // TT() returns its input unchanged, CylinderNo 0 with a caption "Six Speed
                // Gearbox" yields V6, since only the substring "Six " is tested.
                foreach (DOLookupExternal doFeatureLookup in vehicle.CombinedFeatureLookups)
                {
                    if (doFeatureLookup.Caption.IndexOf("Four ".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        return VehicleEngineConfiguration.Other;
                    }
                    else if (doFeatureLookup.Caption.IndexOf("Six ".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        return VehicleEngineConfiguration.V6;
                    }
                    else if (doFeatureLookup.Caption.IndexOf("Eight ".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        return VehicleEngineConfiguration.V8;
                    }
                    else if (doFeatureLookup.Caption.IndexOf("Ten ".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        return VehicleEngineConfiguration.V10;
                    }
                    else if (doFeatureLookup.Caption.IndexOf("Twelve ".TT(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        return VehicleEngineConfiguration.V12;
                    }
                }

                // No caption matched, or there were no feature lookups.
                return VehicleEngineConfiguration.Other;
            }
        }

        /// <summary>
        /// Only PassVeh, GoodsOld and Motorcycle have service equivalents; every other class
        /// becomes None.
        /// </summary>
        private DealerzoneService.VehicleClass ConvertUnitedClass(DataObjects.VehicleClass vehicleClass)
        {
            return vehicleClass switch
            {
                DataObjects.VehicleClass.PassVeh => DealerzoneService.VehicleClass.PassengerVehicle,
                DataObjects.VehicleClass.GoodsOld => DealerzoneService.VehicleClass.GoodsVehicle,
                DataObjects.VehicleClass.Motorcycle => DealerzoneService.VehicleClass.Motorcycle,
                _ => DealerzoneService.VehicleClass.None,
            };
        }

        /// <summary>
        /// Local to service: the statutory and comparative variants collapse into plain Inclusive
        /// or Exclusive, and any unlisted status becomes Zero.
        /// </summary>
        private DealerzoneService.TaxStatus ConvertUnitedTaxStatus(TaxStatusEnum taxStatus)
        {
            return taxStatus switch
            {
                TaxStatusEnum.Inclusive or TaxStatusEnum.InclusiveStatutory or TaxStatusEnum.InclusiveComparative => DealerzoneService.TaxStatus.Inclusive,
                TaxStatusEnum.Exclusive or TaxStatusEnum.ExclusiveStatutory or TaxStatusEnum.ExclusiveComparative => DealerzoneService.TaxStatus.Exclusive,
                TaxStatusEnum.Exempt => DealerzoneService.TaxStatus.Exempt,
                TaxStatusEnum.Zero => DealerzoneService.TaxStatus.Zero,
                _ => DealerzoneService.TaxStatus.Zero,
            };
        }

        /// <summary>
        /// Service to local: Inclusive and Exclusive come back as the statutory variants, so
        /// InclusiveComparative does not survive a round trip; unlisted values become
        /// InclusiveStatutory.
        /// </summary>
        private TaxStatusEnum ConvertUnitedTaxStatus(DealerzoneService.TaxStatus taxStatus)
        {
            return taxStatus switch
            {
                DealerzoneService.TaxStatus.Inclusive => TaxStatusEnum.InclusiveStatutory,
                DealerzoneService.TaxStatus.Exclusive => TaxStatusEnum.ExclusiveStatutory,
                DealerzoneService.TaxStatus.Exempt => TaxStatusEnum.Exempt,
                DealerzoneService.TaxStatus.Zero => TaxStatusEnum.Zero,
                _ => TaxStatusEnum.InclusiveStatutory,
            };
        }

        /// <summary>
        /// Marks a statutory status as comparative when the two prices differ; for example
        /// InclusiveStatutory with 100 and 90 becomes InclusiveComparative, while equal prices or
        /// any other status return the input unchanged.
        /// </summary>
        private TaxStatusEnum ConvertUnitedTaxStatus(TaxStatusEnum taxStatus, Decimal priceIn, Decimal priceOut)
        {
            TaxStatusEnum outStatus = taxStatus;

            if (priceIn != priceOut)
            {
                switch (taxStatus)
                {
                    case TaxStatusEnum.InclusiveStatutory:
                        outStatus = TaxStatusEnum.InclusiveComparative;
                        break;
                    case TaxStatusEnum.ExclusiveStatutory:
                        outStatus = TaxStatusEnum.ExclusiveComparative;
                        break;
                }
            }

            return outStatus;
        }

        /// <summary>
        /// Builds a Guid by overwriting the trailing characters of a fixed template with the
        /// decimal digits of intCode; 42 replaces the last two characters, giving a final group of
        /// ten zeros followed by 42.
        /// </summary>
        private Guid ConvertIntToExportCode(int intCode)
        {
            string guidString = "FE090CD9-1684-46df-B7A2-000000000000";
            string intCodeAsString = intCode.ToString();
            // A negative code puts its minus sign inside the last group, and new Guid then throws
            // FormatException.
            string fullGuidString = guidString.Substring(0, guidString.Length - intCodeAsString.Length) + intCodeAsString;
            return new Guid(fullGuidString);
        }
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Copies the service result into a new list; AddRange throws ArgumentNullException if the
        /// service returns null.
        /// </summary>
        public List<DOCampaign> GetCampaigns()
        {
            List<DOCampaign> result = new List<DOCampaign>();
            result.AddRange(Service.GetCampaigns());
            return result;
        }

        /// <summary>
        /// Returns the stored root address as is, with no service call.
        /// </summary>
        public string GetDealerzoneBaseAddressBrowse()
        {
            return _dealerzoneRootUrl;
        }

        /// <summary>
        /// Copied into a fresh list, so callers can modify it without touching the service's array.
        /// </summary>
        public List<DealerzoneService.DOAzureBlobResource> GetMarketingResources()
        {
            List<DealerzoneService.DOAzureBlobResource> result = new List<DealerzoneService.DOAzureBlobResource>();
            result.AddRange(Service.GetMarketingResources());
            return result;
        }

        /// <summary>
        /// Passed straight through from the service without conversion.
        /// </summary>
        public DTOAccountSettings GetAccountSettings()
        {
            return Service.GetAccountSettings();
        }

        /// <summary>
        /// Copied into a fresh list in the same way as the marketing resources.
        /// </summary>
        public List<DTOMarketingPrice> GetMarketingPrices()
        {
            List<DTOMarketingPrice> result = new List<DTOMarketingPrice>();
            result.AddRange(Service.GetMarketingPrices());
            return result;
        }

        private List<DOAzureBlobResource> GetAdvertiserResources()
        {
            List<DOAzureBlobResource> result = new List<DOAzureBlobResource>();
            // The service's storage records are converted to local blob resources; a null or empty
            // array gives an empty list.
            result = ConvertStorageAccountToBlobResource(Service.GetAdvertisingResources());
            return result;
        }

        /// <summary>
        /// Builds one advertising config per dealership advert setting, sharing a single fetch of
        /// the account settings, whose advertising and stop-credit flags are copied into every
        /// config.
        /// </summary>
        public List<DOAdvertisingConfig> GetAdvertisingSettings()
        {
            List<DOAdvertisingConfig> result = new List<DOAdvertisingConfig>();
            DODealershipAdvertSetting[] dealershipSettings = Service.GetAdvertisingSettings();
            DTOAccountSettings accountSettings = Service.GetAccountSettings();

            foreach (DODealershipAdvertSetting dealershipSetting in dealershipSettings)
            {
                DOAdvertisingConfig doAdvertConfig = new DOAdvertisingConfig();
                doAdvertConfig.AdvertMedium = ConvertToAdvertisingConfigAdvertMedium(dealershipSetting.AdvertMedium);
                doAdvertConfig.DealershipShortCode = dealershipSetting.DealershipShortCode;
                doAdvertConfig.HasAdvertising = accountSettings.HasAdvertising;
                doAdvertConfig.CanPublishInstagramAdverts = dealershipSetting.CanPublishInstagramAdverts;
                doAdvertConfig.IsOnStopCredit = accountSettings.IsOnStopCredit;
                // Called inside the loop, so the resources are fetched from the service once per
                // dealership setting and each config gets its own list.
                doAdvertConfig.AdvertisingResources = GetAdvertiserResources();
                // The Google settings are converted for every dealership, whether or not the
                // Google medium is enabled.
                doAdvertConfig.GoogleConfig = ConvertDOAdvertGoogleConfigToDOGoogleAdwordsSettings(dealershipSetting.GoogleConfig);

                if (doAdvertConfig.AdvertMedium.HasFlag(AdvertMediumFlags.Google))
                {
                    // The logo is the first ImageTheme blob whose resource reference is "1"; if
                    // there is none, LogoUrl keeps whatever the settings constructor set.
                    DOAzureBlobResource adwordsBlob = doAdvertConfig.AdvertisingResources.FirstOrDefault(blob => blob.Meta_ResourceType == BlobMetaType.ImageTheme && blob.Meta_ResourceReference == "1");
                    if (adwordsBlob != null)
                    {
                        doAdvertConfig.GoogleConfig.LogoUrl = adwordsBlob.Uri.ToString();
                    }
                }

                doAdvertConfig.FacebookClientCustomerId = dealershipSetting.FacebookClientCustomerId;
                doAdvertConfig.FacebookClientPageId = dealershipSetting.FacebookClientPageId;
                // Slides and the vehicle link are filled only when the Facebook medium is enabled;
                // otherwise they keep their default values.
                if (doAdvertConfig.AdvertMedium.HasFlag(AdvertMediumFlags.Facebook))
                {
                    // Each slide is given its position 1 to 6, which is stored on the converted
                    // slide as SlideNumber.
                    doAdvertConfig.FacebookSlide1 = ConvertDOAdvertFbSlideConfigToDOFacebookSlideConfig(dealershipSetting.FacebookSlide1, 1);
                    doAdvertConfig.FacebookSlide2 = ConvertDOAdvertFbSlideConfigToDOFacebookSlideConfig(dealershipSetting.FacebookSlide2, 2);
                    doAdvertConfig.FacebookSlide3 = ConvertDOAdvertFbSlideConfigToDOFacebookSlideConfig(dealershipSetting.FacebookSlide3, 3);
                    doAdvertConfig.FacebookSlide4 = ConvertDOAdvertFbSlideConfigToDOFacebookSlideConfig(dealershipSetting.FacebookSlide4, 4);
                    doAdvertConfig.FacebookSlide5 = ConvertDOAdvertFbSlideConfigToDOFacebookSlideConfig(dealershipSetting.FacebookSlide5, 5);
                    doAdvertConfig.FacebookSlide6 = ConvertDOAdvertFbSlideConfigToDOFacebookSlideConfig(dealershipSetting.FacebookSlide6, 6);
                    doAdvertConfig.FacebookVehicleLinkUrl = dealershipSetting.FacebookVehicleLinkUrl;
                }

                // The text overrides are copied for every medium, including None.
                doAdvertConfig.Text_OnSaleOverride = dealershipSetting.Text_OnSale;
                doAdvertConfig.Text_JustArrivedOverride = dealershipSetting.Text_JustArrived;
                doAdvertConfig.Text_AvailableNowOverride = dealershipSetting.Text_AvailableNow;
                doAdvertConfig.Text_ArrivingSoonOverride = dealershipSetting.Text_ArrivingSoon;
                doAdvertConfig.Text_AdvertHeaderOverride = dealershipSetting.Text_AdvertHeader;

                result.Add(doAdvertConfig);
            }

            return result;
        }

        /// <summary>
        /// Switches on the exact service value, so only Facebook, Google and All are recognised;
        /// any other value, such as a combination not equal to All, becomes None.
        /// </summary>
        private AdvertMediumFlags ConvertToAdvertisingConfigAdvertMedium(DealerzoneService.AdvertMediumFlags mediumType)
        {
            AdvertMediumFlags result = AdvertMediumFlags.None;
            switch (mediumType)
            {
                case DealerzoneService.AdvertMediumFlags.Facebook:
                    result = result.Add(AdvertMediumFlags.Facebook);
                    break;
                case DealerzoneService.AdvertMediumFlags.Google:
                    result = result.Add(AdvertMediumFlags.Google);
                    break;
                case DealerzoneService.AdvertMediumFlags.All:
                    result = result.Add(AdvertMediumFlags.All);
                    break;
                default:
                    result = AdvertMediumFlags.None;
                    break;
            }
            return result;
        }

        private DOGoogleAdwordsSettings ConvertDOAdvertGoogleConfigToDOGoogleAdwordsSettings(DOAdvertGoogleConfig config)
        {
            // The fifth constructor argument is the constant "ZZZZ".TT() rather than a value taken
            // from the service config.
            DOGoogleAdwordsSettings result = new (config.MasterAccountType, config.AdWordsClientCustomerId, config.Message1, config.Message2, "ZZZZ".TT(), config.Color1Background1, config.Color1Foreground1, config.Color1Foreground2, config.Color2Background1, config.Color2Foreground1, config.ColorLogoBackground);
            result.VehicleLinkUrl = config.VehicleLinkUrl;
            return result;
        }

        /// <summary>
        /// A null service slide yields an empty config whose SlideNumber is left at its default,
        /// since the number is assigned only inside the null check.
        /// </summary>
        private DOFacebookSlideConfig ConvertDOAdvertFbSlideConfigToDOFacebookSlideConfig(DOAdvertFbSlideConfig config, int slideNumber)
        {
            DOFacebookSlideConfig result = new DOFacebookSlideConfig();
            if (config != null)
            {
                result.SlideType = ConvertAdvertFacebookSlideType(config.SlideType);
                result.ImageIndex = config.ImageIndex;
                result.OverlayUrl = config.OverlayUrl;
                result.BlobRef = config.BlobRef;
                result.CaptionType = ConvertAdvertFacebookCaptionType(config.CaptionType);
                result.CaptionDescription = config.CaptionDescription;
                result.CaptionTypeLine2 = ConvertAdvertFacebookCaptionType(config.CaptionTypeLine2);
                result.CaptionDescriptionLine2 = config.CaptionDescriptionLine2;
                result.SlideNumber = slideNumber;
            }
            return result;
        }

        /// <summary>
        /// Field-by-field copy of each service blob record; only the resource type is converted,
        /// the other values are copied as they are.
        /// </summary>
        private List<DOAzureBlobResource> ConvertStorageAccountToBlobResource(DealerzoneService.DOAzureBlobResource[] inputAssets)
        {
            List<DOAzureBlobResource> result = new ();

            if (inputAssets != null && inputAssets.Length > 0)
            {
                foreach (DealerzoneService.DOAzureBlobResource cloudBlob in inputAssets)
                {
                    DOAzureBlobResource blobResource = new DOAzureBlobResource();
                    blobResource.Container = cloudBlob.Container;
                    blobResource.Uri = cloudBlob.Uri;
                    blobResource.Name = cloudBlob.Name;
                    blobResource.LastModified = cloudBlob.LastModified;
                    blobResource.IsDirectory = cloudBlob.IsDirectory;
                    blobResource.Meta_ResourceReference = cloudBlob.Meta_ResourceReference;
                    blobResource.Meta_ResourceType = ConvertBlobMetaType(cloudBlob.Meta_ResourceType);
                    blobResource.Meta_ResourceTypeValue = cloudBlob.Meta_ResourceTypeValue;
                    blobResource.Meta_ResourceDealershipShortCode = cloudBlob.Meta_ResourceDealershipShortCode;
                    blobResource.ContentType = cloudBlob.ContentType;
                    result.Add(blobResource);
                }
            }

            return result;
        }

        /// <summary>
        /// ImageTheme and FacebookSlideIndex are carried over; every other value becomes None.
        /// </summary>
        private BlobMetaType ConvertBlobMetaType(DealerzoneService.BlobMetaType inputMetaType)
        {
            BlobMetaType result = BlobMetaType.None;
            switch (inputMetaType)
            {
                case DealerzoneService.BlobMetaType.ImageTheme:
                    result = BlobMetaType.ImageTheme;
                    break;
                case DealerzoneService.BlobMetaType.FacebookSlideIndex:
                    result = BlobMetaType.FacebookSlideIndex;
                    break;
                default:
                    result = BlobMetaType.None;
                    break;
            }
            return result;
        }

        /// <summary>
        /// VehicleImage, Blank and Video are carried over; every other value becomes None.
        /// </summary>
        private AdvertFacebookSlideType ConvertAdvertFacebookSlideType(DealerzoneService.AdvertFacebookSlideType inputFacebookSlideType)
        {
            AdvertFacebookSlideType result = AdvertFacebookSlideType.None;
            switch (inputFacebookSlideType)
            {
                case DealerzoneService.AdvertFacebookSlideType.VehicleImage:
                    result = AdvertFacebookSlideType.VehicleImage;
                    break;
                case DealerzoneService.AdvertFacebookSlideType.Blank:
                    result = AdvertFacebookSlideType.Blank;
                    break;
                case DealerzoneService.AdvertFacebookSlideType.Video:
                    result = AdvertFacebookSlideType.Video;
                    break;
                default:
                    result = AdvertFacebookSlideType.None;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Unlike the other enum converters this one throws on an unknown value, and the exception
        /// propagates out of GetAdvertisingSettings for any enabled Facebook slide with such a
        /// caption type.
        /// </summary>
        private AdvertFacebookCaptionType ConvertAdvertFacebookCaptionType(DealerzoneService.AdvertFacebookCaptionType inputCaptionType)
        {
            AdvertFacebookCaptionType result = AdvertFacebookCaptionType.None;
            switch (inputCaptionType)
            {
                case DealerzoneService.AdvertFacebookCaptionType.None:
                    result = AdvertFacebookCaptionType.None;
                    break;
                case DealerzoneService.AdvertFacebookCaptionType.MakeModelPrice:
                    result = AdvertFacebookCaptionType.MakeModelPrice;
                    break;
                case DealerzoneService.AdvertFacebookCaptionType.Features:
                    result = AdvertFacebookCaptionType.Features;
                    break;
                case DealerzoneService.AdvertFacebookCaptionType.Custom:
                    result = AdvertFacebookCaptionType.Custom;
                    break;
                case DealerzoneService.AdvertFacebookCaptionType.Features2:
                    result = AdvertFacebookCaptionType.Features2;
                    break;
                default:
                    throw new NotImplementedException("Invalid value");
            }
            return result;
        }
     
        /// <summary>
        /// Public entry point that sends without an automation trigger by passing Guid.Empty.
        /// </summary>
        public void SendSMS(Guid toContactId, string toMobile, string replyToEmail, string body)
        {
            SendSMS(toContactId, toMobile, replyToEmail, body, Guid.Empty);
        }
       
        /// <summary>
        /// The contact id is attached as metadata only when it is not empty, so an empty id sends
        /// an empty metadata array.
        /// </summary>
        private void SendSMS(Guid toContactId, string toMobile, string replyToEmail, string body, Guid emailSmsAutomationTriggerId)
        {
            List<DTOMetaData> metaData = new List<DTOMetaData>();
            
            if (toContactId != Guid.Empty)
            {
                metaData.Add(new DTOMetaData() { Name = "_ContactCustomerId".TT(), Value = toContactId.ToString() });
            }

            Service.SendSms(SmsMessageType.Elbelio, toMobile, replyToEmail, body, emailSmsAutomationTriggerId, metaData.ToArray());
        }
        
        /// <summary>
        /// Fixed per-message price constant, not read from configuration or the service.
        /// </summary>
        public decimal GetSMSPrice()
        {
            return 0.25m;
        }

        /// <summary>
        /// Character limit of a single SMS segment, the same value as GetSMSCharLimit(1).
        /// </summary>
        public int GetSMSCharLimit()
        {
            return 160;
        }
        
        /// <summary>
        /// Returns the total limit for the number of segments the message already needs; a
        /// 200-character message needs 2 segments, so the result is 306.
        /// </summary>
        public int GetSMSCharLimit(string smsMessage)
        {
            int result = GetSMSEffectiveCharCount(smsMessage);
            int maxSmsTotal = GetTotalSMSMessagesUsed(smsMessage);
            result = GetSMSCharLimit(maxSmsTotal);
            return result;
        }
       
        /// <summary>
        /// Totals grow by 153 per extra segment after the first 160; 4, and any other value
        /// including 0 or a negative number, gives 612.
        /// </summary>
        public int GetSMSCharLimit(int maxSmsTotal)
        {
            int result;
            switch (maxSmsTotal)
            {
                case 1:
                    result = 160;
                    break;
                case 2:
                    result = 306;
                    break;
                case 3:
                    result = 459;
                    break;
                case 4:
                default:
                    result = 612;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The raw string length is used with no per-character weighting, and a null message throws
        /// NullReferenceException.
        /// </summary>
        public int GetSMSEffectiveCharCount(string smsMessage)
        {
            return smsMessage.Length;
        }

        /// <summary>
        /// Uses the same thresholds as GetSMSCharLimit(int); any length over 459 counts as 4
        /// segments, so 461 and 1000 both return 4.
        /// </summary>
        public int GetTotalSMSMessagesUsed(string smsMessage)
        {
            int result = 0;

            int effectiveCharacters = GetSMSEffectiveCharCount(smsMessage);
            if (effectiveCharacters <= 160)
            {
                result = 1;
            }
            else if (effectiveCharacters <= 306)
            {
                result = 2;
            }
            else if (effectiveCharacters <= 459)
            {
                result = 3;
            }
            else
            {
                result = 4;
            }
            return result;
        }

        /// <summary>
        /// Converts each mail attachment into a DTOFile2 holding its name and full content bytes,
        /// then hands everything to the service; a null list sends an empty attachment array.
        /// </summary>
        public void SendEmail(string fromFriendlyName, string to, string cc, string bcc, string replyTo, string subject, string body, bool isHtmlBody, List<Attachment> attachments)
        {
            
            List<DTOFile2> tempAttachments = new List<DTOFile2>();
            if (attachments != null)
            {
                foreach (Attachment attachment in attachments)
                {
                    DTOFile2 dtoFile = new DTOFile2();
                    dtoFile.FileName = attachment.Name;
                    // The buffer is sized to the whole stream, and the length is cast to int for
                    // the Read call.
                    Byte[] data = new Byte[attachment.ContentStream.Length];
                    // Rewinds first so that an earlier read of the same stream does not leave the
                    // position at the end.
                    attachment.ContentStream.Position = 0;
                    attachment.ContentStream.Read(data, 0, (int)attachment.ContentStream.Length);
                    dtoFile.FileData = data;
                    tempAttachments.Add(dtoFile);
                }
            }

            // The service takes the friendly sender name after the isHtmlBody flag, not first as
            // in this method's parameters.
            Service.SendEmail(to, cc, bcc, replyTo, subject, body, isHtmlBody, fromFriendlyName, tempAttachments.ToArray()); 
        }

        /// <summary>
        /// Built once on first use and then cached in _photo360Client. Later changes to the keys or the refresh
        /// token are not picked up by the cached client.
        /// </summary>
        private Photo360Client Photo360Client
        {
            // The client id and secret are decrypted with the current session's encryption key,
            // and the refresh token comes from the dealer extension spec.
            get
            {
                if (_photo360Client == null)
                {
                    string masterClientId = Hashing.Decrypt(this.BREObject.SelectConfigContainer().AccessKeyPhoto360ClientId, CurrentUserSession.EncryptionKey);
                    string masterClientSecret = Hashing.Decrypt(this.BREObject.SelectConfigContainer().AccessKeyPhoto360ClientSecret, CurrentUserSession.EncryptionKey);
                    DOExtenSpec extensionSpec = BRIObject.SelectExtensionSpec(ExtenSpecKey.VehTotal360Dealer);

                    _photo360Client = new Photo360Client(masterClientId, masterClientSecret, extensionSpec.VehTotal360RefreshToken);
                    // The base address comes from the server settings entry "Photo360ApiAddress",
                    // falling back to a built-in default address when that entry is not set.
                    _photo360Client.BaseUrl = Server.ServerSettings.GetServiceAddress("Photo360ApiAddress", "https://api.photo360.app/");
                }

                return _photo360Client;
            }
        }

        /// <summary>
        /// Connection state is simply the Active flag of the dealer extension spec.
        /// </summary>
        private bool IsVehTotalConnected()
        {
            DOExtenSpec extensionSpec = BRIObject.SelectExtensionSpec(ExtenSpecKey.VehTotal360Dealer);
            return extensionSpec.Active;
        }

        /// <summary>
        /// Both checks must pass before the Dealerzone account is fetched; because of short-circuit
        /// evaluation, GetDealerzoneAccount is never called otherwise and the result stays false.
        /// </summary>
        private bool CheckPhoto360()
        {
            bool result = false;
            if (IsVehTotalConnected() && HasDealerzoneCredentials())
            {
                DODealerzoneAccount debKey = GetDealerzoneAccount();
                result = debKey.HasTotal360;
            }
            return result;
        }


        #endregion Public Methods
    }

    #endregion BRDealerzone Class
}
