/*
 * Builds one carousel ad for a single vehicle advert and posts it to the current Facebook
 * account's ads endpoint. It first makes sure the account has an Instagram id loaded, then builds
 * a nested dynamic payload holding page identity, link text and an empty attachment list. That
 * same payload is handed to ProcessVehicleAdvertSlide once for each of the five configured slides,
 * in order. A learn-more call to action is then added and the finished payload goes to
 * AddFacebookAd.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Utilities.Common;
using Facebook;
using Zenvovo.License.Utility.Managers;
using GarveRo.Core.DataObjects;
using System.Security;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        public void BuildAndUploadCarouselAd(FbAdSet adSet, DOAdvertisingConfig dealershipConfig, DOVehicleAdvert vehicleAdvert)
        {
            var curFbAccount = this.CurrentFbAccount;

            // This runs before the payload is built because the Instagram actor id below is read
            // from this same account object.
            if (string.IsNullOrWhiteSpace(curFbAccount.InstagramAccountId))
            {
                PopulateAccount(curFbAccount);
            }

            // ExpandoObject lets the nested Graph API fields be created by assignment, with
            // property names matching the API's field names.
            dynamic singleAdProperties = new ExpandoObject();
            singleAdProperties.ad_set_id = adSet.AdSetId.ToString();
            // For stock number 1234 the ad name is "Single 1234".
            singleAdProperties.name = "Single " + vehicleAdvert.Vehicle.StockNo.ToString();
            singleAdProperties.status = FbConfiguredStatus.ACTIVE.ToString();
            singleAdProperties.creative = new ExpandoObject();
            singleAdProperties.creative.object_story_spec = new ExpandoObject();
            singleAdProperties.creative.object_story_spec.actor_id = curFbAccount.ConnectionObject_PageId;
            // When Instagram publishing is off, only the page actor is set on the story.
            if (dealershipConfig.CanPublishInstagramAdverts)
            {
                singleAdProperties.creative.object_story_spec.instagram_actor_id = curFbAccount.InstagramAccountId;
            }
            singleAdProperties.creative.object_story_spec.link_data = new ExpandoObject();
            singleAdProperties.creative.object_story_spec.link_data.link = curFbAccount.Mc_Dealership.Website;
            singleAdProperties.creative.object_story_spec.link_data.message = GetAdvertHeaderText(vehicleAdvert.Vehicle, curFbAccount.Mc_Dealership, dealershipConfig);
            singleAdProperties.creative.object_story_spec.link_data.caption = curFbAccount.Mc_Dealership.Website;
            // Optimised multi-share lets Facebook reorder the cards, and turning off the end card
            // leaves no extra closing card after the slides.
            singleAdProperties.creative.object_story_spec.link_data.multi_share_optimized = true;
            singleAdProperties.creative.object_story_spec.link_data.multi_share_end_card = false;
            // This list is created before the slide calls because each of them is given this
            // payload.
            singleAdProperties.creative.object_story_spec.link_data.child_attachments = new List<ExpandoObject>();

            // The call order fixes the slide order: config slides 1 to 5.
            ProcessVehicleAdvertSlide(curFbAccount, adSet.AdSetId.ToString(), dealershipConfig, vehicleAdvert, dealershipConfig.FacebookSlide1, singleAdProperties);
            ProcessVehicleAdvertSlide(curFbAccount, adSet.AdSetId.ToString(), dealershipConfig, vehicleAdvert, dealershipConfig.FacebookSlide2, singleAdProperties);
            ProcessVehicleAdvertSlide(curFbAccount, adSet.AdSetId.ToString(), dealershipConfig, vehicleAdvert, dealershipConfig.FacebookSlide3, singleAdProperties);
            ProcessVehicleAdvertSlide(curFbAccount, adSet.AdSetId.ToString(), dealershipConfig, vehicleAdvert, dealershipConfig.FacebookSlide4, singleAdProperties);
            ProcessVehicleAdvertSlide(curFbAccount, adSet.AdSetId.ToString(), dealershipConfig, vehicleAdvert, dealershipConfig.FacebookSlide5, singleAdProperties);

            singleAdProperties.creative.call_to_action = new ExpandoObject();
            singleAdProperties.creative.call_to_action.type = "LEARN_MORE";
            singleAdProperties.creative.call_to_action.value = new ExpandoObject();
            singleAdProperties.creative.call_to_action.value.link = curFbAccount.Mc_Dealership.Website;

            // The ads edge is the account path plus "/ads".
            var result = AddFacebookAd(GetAdAccountPath(curFbAccount) + "/ads", singleAdProperties);
        }
    }
}
