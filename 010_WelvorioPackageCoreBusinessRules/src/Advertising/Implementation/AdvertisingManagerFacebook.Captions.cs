/*
 * Builds the text and request objects for a vehicle's Facebook adverts. Slide captions take two
 * lines per slide config, and the config's caption type decides what each line holds. Feature
 * captions are trimmed to a length budget, and the second line lists the features the first line's
 * selection left out. The header message is a status phrase followed by a vehicle summary, and the
 * dealership's override templates can replace either part through ApplyTextOverride. Overlay
 * images are downloaded once and kept on the slide config. Page and catalog ids are read from GET
 * responses built from the account's page id.
 */
using Facebook;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Text;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {

        // Objects
        #region Objects

        private ExpandoObject CreateTargetingSpec(string ageMin, string ageMax, string locale, string country, string zip, string zipRadius)
        {
            // Setup Defaults
            dynamic returnObject = new ExpandoObject();
            // The age bounds and locale are passed through as the given strings, with no parsing
            // or range check.
            returnObject.age_min = ageMin;
            returnObject.age_max = ageMax;
            returnObject.locales = locale;

            // Set Target Country
            returnObject.countries = country;

            // Set Target Location
            if (!string.IsNullOrWhiteSpace(zip))
            {
                // Set Target locations
                returnObject.geo_locations = new ExpandoObject();
                // The zip is written both directly under geo_locations and inside the nested zips
                // object. Each nested ExpandoObject must exist before its members are set.
                returnObject.geo_locations.zip = zip;
                // The radius is stored only in the nested zips object. With a blank zip there is
                // no geo_locations key at all, and zipRadius is ignored.
                returnObject.geo_locations.zips = new ExpandoObject();
                returnObject.geo_locations.zips.zip = zip;

                // Set Target Radius
                returnObject.geo_locations.zips.zip_radius = zipRadius;
            }

            return returnObject;
        }

        #endregion

        // Captions
        #region Captions

        private string GetSlideCaptionLine1(DOFacebookSlideConfig slideConfig, DOVehicle vehicle)
        {
            string returnResult = string.Empty;
            // A caption type with no matching case leaves the line as an empty string.
            switch (slideConfig.CaptionType)
            {
                // The year and model captions are joined with a space. The price for this type
                // comes from GetSlideCaptionLine2.
                case AdvertFacebookCaptionType.MakeModelPrice:

                    // Make/Model/Price
                    returnResult = string.Join(GeneralConstants.SPACE, new string[] { vehicle.ManuYearCaption, vehicle.ManuModelCaption });
                    break;
                case AdvertFacebookCaptionType.Features:

                    // Load Collection
                    DOBaseCollection vehicleFeaturesFromChrome = _BRIntelligence.GetVehicleStandardFeatures(vehicle, 4);
                    // The first four standard features are fetched and cut down to those that fit
                    // the caption length.
                    List<DOLookupInternal> collectionTemp = LimitToMaxCaptionLength(vehicleFeaturesFromChrome);

                    // Create text output
                    returnResult = string.Join(GeneralConstants.COMMA_AND_SPACE, collectionTemp);
                    break;
                // On the first line this skips the features that the Features type would have
                // shown, even though the first line is itself showing Features2.
                case AdvertFacebookCaptionType.Features2:

                    // Features
                    returnResult = GetSecondaryFeaturesCaption(vehicle);
                    break;
                case AdvertFacebookCaptionType.Custom:

                    // Load Template
                    returnResult = CurrentBRInterface.ReplaceWildCards(null, vehicle, slideConfig.CaptionDescription, ExportVehicleField.FacebookCustomDescriptionDynamicSlideCaption);
                    // The slide's template is filled from the vehicle's fields. The first argument
                    // is passed as null.
                    break;
            }

            return returnResult;
        }
        /// <summary>
        /// Uses a greedy pass that keeps the input order. A feature that does not fit is skipped,
        /// but later and shorter ones are still tried. The test counts the separators added after
        /// earlier items but not one after the new item. Because the joined output has no trailing
        /// separator, joining the kept items gives text of at most 65 characters. Example with a
        /// two-character separator and names of 30, 30 and 5 characters: 30 fits, and the running
        /// text becomes 32; 30 gives 62, which fits, and the running text becomes 64; 5 gives 69,
        /// which is skipped.
        /// </summary>
        private List<DOLookupInternal> LimitToMaxCaptionLength(DOBaseCollection features)
        {
            // Tally up list
            string currentResult = string.Empty;
            List<DOLookupInternal> collection = new List<DOLookupInternal>();
            // foreach casts each element to DOLookupInternal, so an element of another type throws
            // InvalidCastException.
            foreach (DOLookupInternal item in features)
            {
                // Check For Max Character Count
                if ((currentResult + item.Name).Length <= 65)
                {
                    // Update Result
                    currentResult += item.Name + GeneralConstants.COMMA_AND_SPACE;

                    // Add Item
                    collection.Add(item);
                }
            }

            // The caller joins this list, which renders each item by its ToString.
            return collection;
        }
        private string GetSecondaryFeaturesCaption(DOVehicle vehicle)
        {
            // Load Vehicle Features
            DOBaseCollection vehicleFeaturesFromChrome = _BRIntelligence.GetVehicleStandardFeatures(vehicle, 4);

            // Create Collection / Remove Overlap
            List<DOLookupInternal> collectionTemp = LimitToMaxCaptionLength(vehicleFeaturesFromChrome);
            // Example with features A(40), B(20), C(10) and D(5) and a two-character separator.
            // The first line keeps A and B. C and D are left, and both fit here, giving "C, D".
            DOBaseCollection vehicleFeatures = new DOBaseCollection();
            // Features already used by the first caption line are dropped by Member, so the
            // second line continues the list instead of repeating it.
            foreach (DOLookupInternal item in vehicleFeaturesFromChrome)
            {
                // Check 
                if (!collectionTemp.Any(existing => existing.Member == item.Member))
                {
                    // Add To Collection
                    vehicleFeatures.Add(item);
                }
            }

            // Create Collection / Validate For Max Character Count
            collectionTemp = LimitToMaxCaptionLength(vehicleFeatures);

            // Create text output
            return string.Join(GeneralConstants.COMMA_AND_SPACE, collectionTemp);
        }

        #endregion

        // Formatting
        #region Formatting

        private string GetSlideCaptionLine2(DOFacebookSlideConfig slideConfig, DOVehicle vehicle)
        {
            // Any caption type other than the two handled below yields an empty second line.
            string returnResult = string.Empty;
            // For make, model and price captions the second line is always the price, and
            // CaptionTypeLine2 is ignored.
            if (slideConfig.CaptionType == AdvertFacebookCaptionType.MakeModelPrice)
            {
                // Load Vehicle Price
                returnResult = GetPriceCaption(vehicle);
            }
            else
            {
                // Caption types other than Features2 and Custom leave the second line empty.
                switch (slideConfig.CaptionTypeLine2)
                {
                    case AdvertFacebookCaptionType.Features2:

                        // Features
                        returnResult = GetSecondaryFeaturesCaption(vehicle);
                        break;
                    case AdvertFacebookCaptionType.Custom:

                        // Load Template
                        returnResult = CurrentBRInterface.ReplaceWildCards(null, vehicle, slideConfig.CaptionDescriptionLine2, ExportVehicleField.FacebookCustomDescriptionDynamicSlideCaption);
                        break;
                }
            }

            return returnResult;
        }
        /// <summary>
        /// Returns one of three forms: the no-price text, the price followed by " Save" when there
        /// is a special price, or the price text constant followed by the price.
        /// </summary>
        private string GetPriceCaption(DOVehicle vehicle)
        {
            // With no marketing price shown, the no-price text is used whatever the special price
            // flag says.
            string returnResult = MethodConstants.FacebookTextPriceNone;
            if (!string.IsNullOrWhiteSpace(vehicle.EffectiveRetailPriceDisplayMarketing))
            {
                // For a special price the word goes after the amount. For example, "12,990"
                // becomes "12,990 Save".
                if (vehicle.HasSpecialPrice)
                {
                    // Show Sale Price
                    returnResult = vehicle.EffectiveRetailPriceDisplayMarketing + " Save";
                }
                else
                {
                    // Show Price
                    returnResult = MethodConstants.FacebookTextPrice + vehicle.EffectiveRetailPriceDisplayMarketing;
                }
            }

            return returnResult;
        }
        /// <summary>
        /// The downloaded bytes are stored on the slide config, so later calls for the same config
        /// skip the download. With no bytes and no overlay URL, this returns null.
        /// </summary>
        private byte[] GetOverlayBytes(DOFacebookSlideConfig slideConfig)
        {
            // Load Image
            if (slideConfig.OverlayBytes == null && slideConfig.HasOverlayUrl)
            {
                // The URL is trimmed before parsing because surrounding whitespace would make the
                // Uri constructor throw. A relative or malformed URL still throws
                // UriFormatException.
                Uri uri = new Uri(slideConfig.OverlayUrl.Trim());
                // If the download yields null, the next call tries again.
                slideConfig.OverlayBytes = ImageHelper.DownloadRemoteImageFile(uri);
            }

            return slideConfig.OverlayBytes;
        }

        #endregion

        // Core
        #region Core

        public string GetAdvertHeaderText(DOVehicle vehicle, DOCompany dealership, DOAdvertisingConfig dealershipConfig)
        {
            string returnResult = string.Empty;

            // Get Vehicle Status
            List<string> availableNowOptions = new List<string>();
            // A special price takes priority over the arrival status, so an incoming vehicle with
            // a sale price still gets the on sale text, never coming soon.
            if (vehicle.HasSpecialPrice)
            {
                availableNowOptions.Add(ApplyTextOverride(string.Format(MethodConstants.FacebookTextNowOnSale, dealership.LegalReference), dealershipConfig.Text_OnSaleOverride, vehicle));
            }
            else if (vehicle.VehicleStatus.Member != (int)VehicleStatus.InTransit)
            {
                // An unset ageing date, at or below MinimumDate, counts as not recently arrived,
                // so the header uses the available now text.
                bool isRecentlyArrived = false;
                // The test is strict. An ageing date 13 days and 23 hours ago gives just arrived,
                // while one exactly 14 days ago gives available now. A future date gives a
                // negative span and also counts as recent.
                if (vehicle.VehicleAgeingDate > GeneralConstants.MinimumDate)
                {
                    // 14 Days
                    if (CurrentBREnvironment.GetCurrentDateTime().Subtract(vehicle.VehicleAgeingDate) < new TimeSpan(14, 0, 0, 0))
                    {
                        isRecentlyArrived = true;
                    }
                }


                // Ageing Date
                if (isRecentlyArrived)
                {
                    availableNowOptions.Add(ApplyTextOverride(string.Format(MethodConstants.FacebookTextJustArrived, dealership.LegalReference), dealershipConfig.Text_JustArrivedOverride, vehicle));
                }
                else
                {
                    availableNowOptions.Add(ApplyTextOverride(string.Format(MethodConstants.FacebookTextAvalaibleNow, dealership.LegalReference), dealershipConfig.Text_AvailableNowOverride, vehicle));
                }
            }
            else
            {
                // Reached only for an in-transit vehicle without a special price.
                availableNowOptions.Add(ApplyTextOverride(string.Format(MethodConstants.FacebookTextComingSoon, dealership.LegalReference), dealershipConfig.Text_ArrivingSoonOverride, vehicle));
            }

            // Parts are gathered in this order: odometer, transmission, fuel type, engine size.
            // Blank captions are skipped, so the joined list never has empty slots between
            // separators.
            List<string> headerText = new List<string>();

            // Odometer Caption
            if (!string.IsNullOrWhiteSpace(vehicle.OdometerCaption))
            {
                // Spaces inside the odometer and engine size captions become non-breaking spaces
                // so a value and its unit stay on one line.
                headerText.Add(vehicle.OdometerCaption
                    .Replace(GeneralConstants.SPACE, GeneralConstants.NON_BREAKING_SPACE));
            }

            // Transmission
            if (!string.IsNullOrWhiteSpace(vehicle.TransmissionCaption))
            {
                headerText.Add(vehicle.TransmissionCaption);
            }

            // Fuel Type
            if (!string.IsNullOrWhiteSpace(vehicle.FuelTypeCaption))
            {
                headerText.Add(vehicle.FuelTypeCaption);
            }

            // Engine Size
            if (!string.IsNullOrWhiteSpace(vehicle.EngineSizeCaption))
            {
                // Each default status text is formatted with the dealership's legal reference.
                // Override templates receive only the vehicle's wildcards.
                headerText.Add(vehicle.EngineSizeCaption.Replace(GeneralConstants.SPACE, GeneralConstants.NON_BREAKING_SPACE));
            }

            // Add Header Text
            availableNowOptions.Add(ApplyTextOverride(
                string.Format(MethodConstants.AdvertHeader4, vehicle.ManuYearCaption, vehicle.ManuModelCaption, string.Join(GeneralConstants.COMMA_AND_SPACE, headerText)), 
                dealershipConfig.Text_AdvertHeaderOverride, 
                vehicle));

            // Join
            returnResult = string.Join(GeneralConstants.SPACE, availableNowOptions)
                .Replace(" </b>", "</b> ");
            // The status phrase and header are joined with a space, and then any space before a
            // closing bold tag is moved after it. For example, "<b>Just arrived </b>Ford" becomes
            // "<b>Just arrived</b> Ford".
            return returnResult;
        }
        /// <summary>
        /// The check uses IsNullOrEmpty, so an override made only of spaces still replaces the
        /// default text.
        /// </summary>
        private string ApplyTextOverride(string defaultText, string overrideTemplate, DOVehicle vehicle)
        {
            // Default
            string outputText = defaultText;

            // Set Dealership Overrides
            if (!string.IsNullOrEmpty(overrideTemplate))
            {
                outputText = CurrentBRInterface.ReplaceWildCards(null, vehicle, overrideTemplate, ExportVehicleField.FacebookCustomDescriptionDynamicSlideCaption);
            }

            return outputText;
        }

        // Facebook Page (Business)
        private string GetFacebookPageId(FbAccount account)
        {
            // Returns an empty string unless the response's data array holds exactly one entry. A
            // blank page id throws with the dealership's legal name in the message.
            string returnResult = string.Empty;

            // Load Page Id
            if (!string.IsNullOrWhiteSpace(account.ConnectionObject_PageId))
            {
                // Fields
                string fields = GetRequestFields(account.ConnectionObject_PageId);

                // Get Response Result
                string requestPath = MakeFaceBookAccountURI(string.Format(MethodConstants.FacebookRequestGetPages, account.ConnectionObject_PageId));
                // The same page id drives both the requested fields and the request path.
                JsonObject responseResult = CreateGETRequest(requestPath, fields);

                // Validate Response
                JsonArray dataCollection = responseResult[MethodConstants.FacebookResponseData] as JsonArray;

                // Update Response
                if (dataCollection.Count == 1)
                {
                    returnResult = _GetFacebookValue((JsonObject)dataCollection[0], MethodConstants.FacebookResponseId);
                }
            }

            // Not Populated
            else
            {
                throw new Exception(string.Format(MethodConstants.FacebookExceptionMissingPageId, account.Mc_Dealership.LegalName));
            }

            return returnResult;
        }

        // Facebook Business Manager
        private string GetFacebookCatalogId(FbAccount account)
        {
            // Builds the same request path as GetFacebookPageId but calls the CreateGETRequest
            // overload that takes extra arguments. A blank page id throws with the catalog
            // exception message.
            string returnResult = string.Empty;

            // Load Page Id
            if (!string.IsNullOrWhiteSpace(account.ConnectionObject_PageId))
            {
                // Fields
                string fields = GetRequestFields(account.ConnectionObject_PageId);

                // Get Response Result
                string requestPath = MakeFaceBookAccountURI(string.Format(MethodConstants.FacebookRequestGetPages, account.ConnectionObject_PageId));
                JsonObject responseResult = CreateGETRequest(requestPath, null, fields, 1);

                // Update Response
                if (responseResult.Count == 1)
                {
                    // The id is read from the response object itself. Count here is the number of
                    // top-level keys, so the id is returned only when the response has a single
                    // key.
                    returnResult = _GetFacebookValue(responseResult, MethodConstants.FacebookResponseId);
                }
            }

            // Not Populated
            else
            {
                throw new Exception(string.Format(MethodConstants.FacebookExceptionMissingCatalogId, account.Mc_Dealership.LegalName));
            }

            return returnResult;
        }

        #endregion

        // Helper
        #region Helper

        public override bool HasPopulatedClientAccountId(DOAdvertisingConfig config)
        {
            // A null config or a blank client customer id gives false.
            bool returnResult = false;
            if (config != null)
            {
                if (!string.IsNullOrWhiteSpace(config.FacebookClientCustomerId))
                {
                    returnResult = true;
                }
            }
            return returnResult;
        }

        // Abstract Methods
        public override AdvertChannelType GetApiChannelType()
        {
            // Identifies this manager's channel to the base class's abstract contract.
            return AdvertChannelType.Facebook;
        }

        #endregion

    }
}
