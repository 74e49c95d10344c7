using Facebook;
using System;
using Welvorio.Package.Core.DataObjects;
using System.Collections.Generic;
using System.Dynamic;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <inheritdoc/>
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        #region Private Methods

        /// <summary>
        /// Add AdSet details to the facebook JSON parameters
        /// </summary>
        /// <param name="advert">Advert Object</param>
        /// <param name="adSetParameters">IEnumerable object</param>
        private void AddAdSetTargeting(DOVehicleAdvert advert, dynamic adSetParameters)
        {
            // Create our target object
            adSetParameters.targeting = new ExpandoObject();

            // Check if we are wanting all sexes
            if (!advert.DemographicGender.HasFlag(AdvertGoogleGender.AllSexes))
            {
                // A genders list is only sent when not all sexes are wanted; leaving it out
                // targets every gender.
                adSetParameters.targeting.genders = new List<string>();

                // Check for male
                if (advert.DemographicGender.HasFlag(AdvertGoogleGender.Men))
                {
                    // Men and Women are checked separately, so both flags together give the list
                    // "1", "2".
                    adSetParameters.targeting.genders.Add("1");
                }

                // Check for female
                if (advert.DemographicGender.HasFlag(AdvertGoogleGender.Women))
                {
                    adSetParameters.targeting.genders.Add("2");
                }
            }

            // Set a default minimum age range based on Gender
            int minAge = advert.DemographicGender == AdvertGoogleGender.AllSexes ? 15 : 18;
            int maxAge = 65;          
            // Unless all age groups are flagged, the bounds come from the advert; otherwise the
            // defaults stay, giving 15 to 65 when exactly AllSexes is set and 18 to 65 for any
            // other gender value.
            if (!advert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AllAges))
            {
                // Get min age
                minAge = GetAdSetMinAgeByVehicleAdvert(advert, minAge);

                // Get max age
                maxAge = GetAdSetMaxAgeByVehicleAdvert(advert);
            }

            // Set the age range
            adSetParameters.targeting.age_min = minAge;
            adSetParameters.targeting.age_max = maxAge;

            // Add location information
            adSetParameters.targeting.geo_locations = new ExpandoObject();
            // Postcodes are separated by semicolons and empty entries are dropped, so a value such
            // as "2000;;3000;" yields two postcodes.
            string[] locations = advert.DemographicCsvLocation.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            if (locations.Length > 0)
            {
                adSetParameters.targeting.geo_locations.custom_locations = new List<ExpandoObject>();

                foreach (string location in locations)
                {
                    // Create our location object
                    dynamic locationObject = new ExpandoObject();
                    locationObject.postal_code = location.Trim(); // This must be trimmed or Facebook ignores it

                    // Add the object;
                    adSetParameters.targeting.geo_locations.custom_locations.Add(locationObject);
                }
            }
            else
            {
                // Add overall location object
                adSetParameters.targeting.geo_locations.countries = new List<string>();
                // With no postcodes left after splitting, the whole of Australia is targeted
                // instead of sending an empty location list.
                adSetParameters.targeting.geo_locations.countries.Add("AU");
            }

            // Check if we have interests
            string[] interests = advert.DemographicCsvInterests.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            // flexible_spec is only added when at least one interest remains, so an empty interest
            // string sends no interest targeting.
            if (interests.Length > 0)
            {
                adSetParameters.targeting.flexible_spec = new List<ExpandoObject>();
                foreach (string interest in interests)
                {
                    // Get the interest object
                    dynamic interestObject = new ExpandoObject();
                    // Each interest becomes its own entry holding the trimmed text, so three
                    // interests give three entries.
                    interestObject.interests = interest.Trim();
                    adSetParameters.targeting.flexible_spec.Add(interestObject);
                }
            }
        }
        #endregion
    }
}
