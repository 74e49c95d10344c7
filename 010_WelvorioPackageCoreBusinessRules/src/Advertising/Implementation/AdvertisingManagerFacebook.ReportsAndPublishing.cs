/*
 * Builds Facebook carousel slides for vehicle adverts, publishes and republishes their campaigns,
 * and reads campaign spend, click and impression figures back. A slide becomes an image (a cropped
 * vehicle photo, optionally watermarked, or an overlay alone), which is uploaded to the account.
 * The returned hash is appended as a child attachment to the dynamic ad parameters. Reports are
 * fetched per advert, singly or in batches of up to 50, and each first data row is parsed into a
 * DOFacebookCampaignReport. Publishing saves the advert as Published before any campaign, ad set
 * or ad is created, and budget updates run at campaign level first, then at ad set level.
 */
using Facebook;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Extensions;
using Welvorio.Utilities.Common.Text;
using Polly;
using Polly.Wrap;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Dynamic;
using System.IO;
using System.Linq;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        private const decimal DebtFactor = 100;

        /// <summary>
        /// Adds at most one slide to adParameters. None adds nothing, VehicleImage uses a vehicle
        /// photo and Blank uses only the overlay image. When no image bytes result, the slide is
        /// skipped quietly, except slide 1, which throws and so stops the caller's ad build.
        /// </summary>
        private void ProcessVehicleAdvertSlide(FbAccount account, string vehicleStockNo, DOAdvertisingConfig dealershipConfig, DOVehicleAdvert vehicleAdvert, DOFacebookSlideConfig facebookSlideConfig, dynamic adParameters)
        {
            if (facebookSlideConfig.SlideType != AdvertFacebookSlideType.None)
            {
                byte[] imageBytes = null;
                // Build slide image.
                if (facebookSlideConfig.SlideType == AdvertFacebookSlideType.VehicleImage)
                {
                    bool requiredImageFound = false;
                    //Get Car Image
                    if (vehicleAdvert.Vehicle.VehicleImages == null || vehicleAdvert.Vehicle.VehicleImages.Count == 0)
                        CurrentBRVehicle.PopulateVehicleImages(vehicleAdvert.Vehicle);
                    
                    ImageHelper imageHelper = new ImageHelper();
                    
                    Bitmap bmpVehicleImage = null;

                    // Attachments with a DynamicAttachment are excluded, so ImageIndex counts only
                    // plain photos in list order.
                    var vehicleImages = vehicleAdvert.Vehicle.VehicleImages.GetItems(i => ((DOVehicleAttachment)i).DynamicAttachment == null);

                    // ImageIndex is 1-based: index 3 reads vehicleImages[2], so the count must be
                    // at least 3. An index of 0 or less matches no photo and skips the slide.
                    if (facebookSlideConfig.ImageIndex > 0 && vehicleImages.Count >= facebookSlideConfig.ImageIndex)
                    {
                        var vehicleImage = (DOVehicleAttachment)vehicleImages[facebookSlideConfig.ImageIndex - 1];
                        // The full-size image is fetched on demand and stored on the attachment,
                        // so later slides using the same photo skip the fetch.
                        if (vehicleImage.FullAttachment == null)
                            vehicleImage.FullAttachment = CurrentBRVehicle.SelectVehicleImage(vehicleAdvert.Vehicle, vehicleImage);

                        // The full bitmap is disposed right after cropping to a 600x600 square;
                        // only the cropped copy survives, and the finally block below disposes it.
                        using (Bitmap full = imageHelper.BuildImage(vehicleImage.FullAttachment.Attachment))
                            bmpVehicleImage = imageHelper.CropImageToCenter(full, new Size(600, 600));
                        requiredImageFound = true;
                    }

                    if (requiredImageFound)
                    {
                        try
                        {
                            //Add Watermark
                            if (facebookSlideConfig.HasOverlayUrl)
                            {
                                // If the overlay bytes come back null, imageBytes stays null, so
                                // the slide is dropped rather than falling back to the plain
                                // photo.
                                byte[] watermarkBytes = GetOverlayBytes(facebookSlideConfig);
                                if (watermarkBytes != null)
                                    using (Bitmap watermarkImg = imageHelper.BuildImage(watermarkBytes))
                                    using (var bmpCarImage = imageHelper.DrawWatermark(bmpVehicleImage, watermarkImg, ImageAnchor.SouthEast, 0, 0))
                                    using (MemoryStream memStream = new MemoryStream())
                                    {
                                        bmpCarImage.Save(memStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        byte[] output = new byte[memStream.Length];
                                        // Save leaves the stream positioned at its end, so it is
                                        // rewound before the bytes are copied out.
                                        memStream.Position = 0;
                                        memStream.Read(output, 0, (int)memStream.Length);
                                        imageBytes = output;
                                    }
                            }
                            else
                                imageBytes = imageHelper.ConvertImageToBytes(bmpVehicleImage, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        finally
                        {
                            if (bmpVehicleImage != null)
                                bmpVehicleImage.Dispose();
                        }
                    }
                }
                else if (facebookSlideConfig.SlideType == AdvertFacebookSlideType.Blank)
                {
                    // A Blank slide is the overlay image itself. It may be null, and then the
                    // slide is skipped (or throws when it is slide 1).
                    imageBytes = GetOverlayBytes(facebookSlideConfig);
                }

                string slideImageHash = string.Empty;
                if (imageBytes != null)
                {
                    // The slide number, prefixed with the underscore separator, is part of the
                    // name, so each slide of the same advert gets its own image name.
                    string imageName = string.Format(TextConstantsRegion.DehumanizedString, vehicleStockNo, vehicleAdvert.Vehicle.StockNo, CommonConstantsRegion.UnderscoreSeparator + facebookSlideConfig.SlideNumber);

                    var adImage = _UploadAdImage(account, imageBytes, imageName);
                        
                    // Only the hash returned by the upload goes into the creative; the bytes are
                    // not sent again.
                    slideImageHash = adImage.Hash;

                    // Every slide of an advert builds the same link from the same vehicle and
                    // campaign name, so all slides lead to one destination.
                    var slideUrl = BuildVehicleUrl(dealershipConfig.FacebookVehicleLinkUrl, vehicleAdvert.Vehicle, GetApiChannelType(), BuildCampaignName(vehicleAdvert));

                    // adParameters is dynamic, so the caller must already have created
                    // child_attachments as a list. Slides are appended in call order, which sets
                    // the carousel order.
                    adParameters.creative.object_story_spec.link_data.child_attachments.Add(
                        BuildCarouselChildAttachment(
                            slideUrl,
                            GetSlideCaptionLine1(facebookSlideConfig, vehicleAdvert.Vehicle),
                            GetSlideCaptionLine2(facebookSlideConfig, vehicleAdvert.Vehicle),
                            slideImageHash,
                            FacebookConstants.ApplyUtm,
                            CommonConstantsRegion.HyphenSeparator
                            ));
                }
                else if (facebookSlideConfig.SlideNumber == 1)
                    throw new Exception(string.Format(TextConstantsRegion.FacebookFirstSlideNoActionException, vehicleAdvert.Id, vehicleAdvert.Vehicle.Id));
            }
        }

        public List<DOCampaignReportBase> GetCriteriaReports(DateTime dateFrom, DateTime dateTo)
        {
            // Reports can't be taken account-wide here; this overload always throws, and the
            // overload that takes adverts is the one that works.
            throw new NotImplementedException(TextConstantsRegion.FacebookCantGetAccountWideReports);
        }

        /// <summary>
        /// Splits the adverts into batch requests of up to 50 and concatenates the parsed reports.
        /// An empty collection returns an empty list without any request.
        /// </summary>
        public override List<DOCampaignReportBase> GetCriteriaReports(DateTime dateFrom, DateTime dateTo, DOBaseCollection adverts)
        {
            var reports = new List<DOFacebookCampaignReport>();

            var vehicleAdverts = adverts.Cast<DOVehicleAdvert>();
            int startSkip = 0;
            // Each pass moves startSkip forward by the real batch size. For example, 120 adverts
            // give batches of 50, 50 and 20, startSkip runs 50, 100, 120, and the loop stops when
            // it equals the count.
            while (startSkip != adverts.Count)
            {
                var batchVehicleAdverts = vehicleAdverts.Skip(startSkip).Take(50);
                startSkip += batchVehicleAdverts.Count();

                var batchParameters = new List<FacebookBatchParameter>();
                foreach (var vehicleAdvert in batchVehicleAdverts)
                    batchParameters.Add(new FacebookBatchParameter(HttpMethod.Get,
                                        MakeFaceBookAccountURI(string.Format(FacebookConstants.CriteriaBatchRequestUrl,
                                            vehicleAdvert.CampaignId,
                                            dateFrom.ToString(DateTimeConstantsRegion.DateFormatBelgium),
                                            dateTo.ToString(DateTimeConstantsRegion.DateFormatBelgium))))
                                );

                // Reports are added in batch response order. Adverts with no data rows add
                // nothing, so the list can be shorter than the adverts and can't be matched to
                // them by index.
                reports.AddRange(GetCampaignCriteriaReports(batchParameters));
            }

            return reports.Cast<DOCampaignReportBase>().ToList();
        }

        /// <summary>
        /// Sends one batch request and parses the first data row of each result. A result with an
        /// error entry throws and ends the whole batch, and reports already parsed from that batch
        /// are lost.
        /// </summary>
        private List<DOFacebookCampaignReport> GetCampaignCriteriaReports(List<FacebookBatchParameter> batchParameters)
        {
            var reports = new List<DOFacebookCampaignReport>();

            string url = string.Empty;
            try
            {
                JsonArray results = CreateBatchRequest(batchParameters);
                // Results with neither a data nor an error key produce no report.
                foreach (JsonObject batchResult in results)
                {
                    if (batchResult.ContainsKey(FacebookConstants.GraphFacebookResultsDataName))
                    {
                        var data = batchResult[FacebookConstants.GraphFacebookResultsDataName] as JsonArray;
                        if (data.Count > 0)
                        {
                            var resultData = data[0] as JsonObject;
                            var report = ParseCampaignCriteriaReport(resultData);
                            reports.Add(report);
                        }
                    }
                    else if (batchResult.ContainsKey(FacebookConstants.GraphFacebookResultsErrorName))
                        throw new Exception((batchResult[FacebookConstants.GraphFacebookResultsErrorName] as JsonObject).ToString());
                    else
                        Console.WriteLine(CommonConstantsRegion.HyphenSeparator);
                }

            }
            catch (Exception ex)
            {
                throw new Exception(url, ex);
            }

            return reports;
        }

        /// <summary>
        /// Fetches one advert's campaign figures with a single GET. A response without a data key
        /// throws, while an empty data array returns null.
        /// </summary>
        public DOFacebookCampaignReport GetCriteriaReport(DateTime dateFrom, DateTime dateTo, DOVehicleAdvert advert)
        {
            DOFacebookCampaignReport result = null;

            string url = string.Empty;
            try
            {
                // The URL is built inside the try, so the catch can attach it to the wrapped
                // exception.
                url = MakeFaceBookAccountURI(string.Format(FacebookConstants.CriteriaRequestUrl,
                                                                advert.CampaignId,
                                                                dateFrom.ToString(DateTimeConstantsRegion.DateFormatBelgium),
                                                                dateTo.ToString(DateTimeConstantsRegion.DateFormatBelgium)));
                JsonObject results = CreateGETRequest(url, CommonConstantsRegion.HyphenSeparator);
                if (results.ContainsKey(FacebookConstants.GraphFacebookResultsDataName))
                {
                    var data = results[FacebookConstants.GraphFacebookResultsDataName] as JsonArray;
                    if (data.Count > 0)
                    {
                        var resultData = data[0] as JsonObject;
                        result = ParseCampaignCriteriaReport(resultData);
                    }
                }
                else
                    throw new Exception(string.Format("Unable to retrieve campaign for request: {0}, meaning that this campaign has been deletedd, CacheMaintenance may need to be scheduled", advert.VehicleAdvertId));
            }
            catch (Exception ex)
            {
                // Any failure, including the missing-data exception above, is rethrown with the
                // request URL as its message and the cause as inner exception.
                throw new Exception(url, ex);
            }

            return result;
        }

        /// <summary>
        /// Fills only the fields whose keys are present; missing keys leave the report's defaults.
        /// The date range comes from the helper for both ends.
        /// </summary>
        private DOFacebookCampaignReport ParseCampaignCriteriaReport(JsonObject resultData)
        {
            var report = new DOFacebookCampaignReport();
            if (resultData.ContainsKey(FacebookConstants.GraphFacebookResultAccountSpend))
                report.AmountSpent = Convert.ToDecimal(resultData[FacebookConstants.GraphFacebookResultAccountSpend]);
            if (resultData.ContainsKey(FacebookConstants.GraphFacebookResultsClicks))
                report.ClickCount = Convert.ToInt32(resultData[FacebookConstants.GraphFacebookResultsClicks]);
            if (resultData.ContainsKey(FacebookConstants.GraphFacebookResultImpressionsName))
                report.ImpressionCount = Convert.ToInt32(resultData[FacebookConstants.GraphFacebookResultImpressionsName]);
            if (resultData.ContainsKey(FacebookConstants.GraphFacebookResultCampaignIdName))
                report.CampaignId = Convert.ToInt64(resultData[FacebookConstants.GraphFacebookResultCampaignIdName]);
            report.ReportDateFrom = _GetFacebookDateTimeValue(resultData, FacebookConstants.GraphFacebookResultCriteriaDateFromName);
            report.ReportDateTo = _GetFacebookDateTimeValue(resultData, FacebookConstants.GraphFacebookResultCriteriaDateToName);
            return report;
        }

        /// <summary>
        /// Replaces the campaign's ad sets with one new ad set holding a fresh carousel ad, then
        /// publishes. The Published status is saved first, so a later Facebook failure leaves the
        /// advert marked Published.
        /// </summary>
        public override void RepublishAdvert(DOAdvertisingConfig dealershipConfig, DOVehicleAdvert vehicleAdvert, DateTime campaignEndDate, DOCampaignBase campaign, bool autoPause)
        {
            vehicleAdvert.CurrentStatus = AdvertStatus.Published;
            CurrentBRAdvertising.SaveVehicleAdvert(null, vehicleAdvert);


            //remove adsets from campaign
            RemoveCampaignAdSets(campaign);


            //create new adset
            var newAdSet = CreateAdSet(campaign, FacebookConstants.DefaultAdSetName, campaignEndDate, vehicleAdvert);

            //Add ads to adset
            BuildAndUploadCarouselAd(newAdSet, dealershipConfig, vehicleAdvert);

            //publish campaign
            PublishAndEnableAdvert(this, campaign, vehicleAdvert, campaignEndDate, autoPause);
        }

        /// <summary>
        /// Proceeds only when the advert is within its own spend budget and the campaign fits the
        /// monthly budget; otherwise nothing happens and campaign is left as passed in.
        /// </summary>
        public override void PublishCampaignInitial(DOAdvertisingConfig dealershipConfig, DateTime currentDate, DOVehicleAdvertDealershipSpend currentMonthlySpend, decimal effectiveOverallBudget, ref decimal currentlyPublishedBudget, decimal totalDailyBudget, DOVehicleAdvert vehicleAdvert, DateTime campaignEndDate, ref DOCampaignBase campaign)
        {
            if (vehicleAdvert.IsTotalSpendWithinVehicleBudget() && IsCampaignWithinTotalMonthlyBudget(vehicleAdvert, effectiveOverallBudget, currentMonthlySpend))
            {
                vehicleAdvert.CurrentStatus = AdvertStatus.Published;
                CurrentBRAdvertising.SaveVehicleAdvert(null, vehicleAdvert);

                // The campaign is created paused; enabling it is left to the finalization step at
                // the end.
                campaign = AddCampaign(BuildCampaignName(vehicleAdvert), FbConfiguredStatus.PAUSED, currentDate, campaignEndDate, vehicleAdvert);

                //Save campaign with CampaignId
                vehicleAdvert.CampaignId = campaign.CampaignId.ToString();
                // The CampaignId is saved before the ad set and ad are built, so a failure later
                // still leaves the advert linked to its campaign.
                CurrentBRAdvertising.SaveVehicleAdvert(null, vehicleAdvert);

                //Facebook doesn't allow same day adset end due.
                var adsetEndDate = campaignEndDate;
                // For example, when the campaign ends today the ad set end moves to two days
                // later. Only the ad set date shifts; the campaign keeps campaignEndDate.
                if (campaignEndDate.Date == currentDate.Date) adsetEndDate = adsetEndDate.AddDays(2);

                FbAdSet newAdSet = CreateAdSet(campaign, FacebookConstants.DefaultAdSetName, adsetEndDate, vehicleAdvert);

                BuildAndUploadCarouselAd(newAdSet, dealershipConfig, vehicleAdvert);

                // Finalization receives the adjusted ad set end date and updates
                // currentlyPublishedBudget through the ref parameter.
                PerformPublishFinalization(this, ref currentlyPublishedBudget, totalDailyBudget, vehicleAdvert, adsetEndDate, campaign);

            }
        }

        public override string GetVehicleLinkUrl(DOAdvertisingConfig dealershipConfig) => dealershipConfig.FacebookVehicleLinkUrl;

        /// <summary>
        /// Updates the campaign-level daily budget only when IsFacebookCampaignBud is true and the
        /// value differs. After that, ad set bids and budgets are checked in every case.
        /// </summary>
        public override void UpdateBudget(DOVehicleAdvert vehicleAdvert, DOCampaignBase campaign)
        {
            if (IsFacebookCampaignBud() && campaign.DailyBudget != vehicleAdvert.ApplicableDailyBudget)
            {
                dynamic budgetParms = new ExpandoObject();

                UpdateCampaignDailyBudget(vehicleAdvert, budgetParms);

                // One retry after 1 ms. A second failure propagates to the caller, and the ad set
                // update below is then skipped.
                var policy = Policy
                                .Handle<Exception>()
                                .WaitAndRetry(1, retryAttempt => TimeSpan.FromMilliseconds(1),
                                    (exception, timeSpan) => Console.WriteLine($"Retrying daily_budget update of campaign {campaign.CampaignId}: {exception.Message}"));
                policy.Execute(() =>
                {
                    bool updated = UpdateCampaignBudget(Convert.ToInt64(campaign.CampaignId), budgetParms);

                    // A false result is turned into an exception so the retry policy treats it
                    // like a failed call.
                    if (!updated)
                        throw new Exception($"Unable to update daily_budget of {vehicleAdvert.ApplicableDailyBudget} to campaign {campaign.CampaignId}");
                });

            }

            UpdateBidOnCampaignAdSets(vehicleAdvert, campaign, null);
        }

        /// <summary>
        /// Updates each ad set whose bid differs from the advert's cost per click. When
        /// IsFacebookCampaignBud is false, the budget is kept per ad set, so a differing daily
        /// budget also triggers an update. Passing null fetches the campaign's ad sets.
        /// </summary>
        private void UpdateBidOnCampaignAdSets(DOVehicleAdvert vehicleAdvert, DOCampaignBase campaign, List<FbAdSet> adSets)
        {
            if (adSets == null)
                adSets = GetAdSets(Convert.ToInt64(campaign.CampaignId));
            foreach (var adSet in adSets)
            {
                if (adSet.BidAmount != vehicleAdvert.CostPerClickAmount || (!IsFacebookCampaignBud() && adSet.DailyBudget != vehicleAdvert.ApplicableDailyBudget))
                {
                    UpdateAdSetBidAmounts(adSet.AdSetId, vehicleAdvert, campaign);
                    // The cost-per-click request flag is cleared only when at least one ad set was
                    // actually updated.
                    vehicleAdvert.RequestedStatus = vehicleAdvert.RequestedStatus.Remove(AdvertActionType.UpdateCostPerClick);
                }
            }
        }

        /// <summary>
        /// Reapplies demographic and location targeting to every ad set of the campaign.
        /// </summary>
        public override void UpdateDemographicsAndLocationTargeting(DOVehicleAdvert vehicleAdvert, DOCampaignBase campaign)
        {
            var adSets = GetAdSets(Convert.ToInt64(campaign.CampaignId));
            foreach (var adSet in adSets)
            {
                UpdateAdSetDemographicTargeting(adSet, vehicleAdvert);

                //remove demographics and location so it doesnt update again
                vehicleAdvert.RequestedStatus = vehicleAdvert.RequestedStatus.Remove(AdvertActionType.UpdateDemographics);
                // Both flags are cleared inside the loop, so a campaign with no ad sets keeps them
                // set for a later run.
                vehicleAdvert.RequestedStatus = vehicleAdvert.RequestedStatus.Remove(AdvertActionType.UpdateLocation);
            }
        }

        public override decimal CalculateEffectiveTotalDailyBudget(decimal effectiveMonthlyBudget, DOVehicleAdvertDealershipSpend currentMonthlySpend, DateTime currentDate)
        {
            // Uses the base calculation with the Facebook minimum daily budget as the floor value
            // passed in.
            return base.CalculateEffectiveTotalDailyBudget(effectiveMonthlyBudget, currentMonthlySpend, DOVehicleAdvert.FacebookMinimumDailyBudget, currentDate);

        }
        /// <summary>
        /// In AutomaticWithAnalytics mode, forces the dealership's settings to exactly three flags
        /// (Facebook advertising, automatic vehicle advertising, budget changes) and applies them.
        /// Any other flags set earlier are discarded.
        /// </summary>
        public override void PerformPreDailyTasks(DOCompany dealership)
        {
            if (dealership.ContactExtDealership.FBAdvertPublishVehicleMode == AdvertPublishVehicleMode.AutomaticWithAnalytics)
            {
                dealership.ContactExtDealership.AdConnectConfigSettings = 0; // clear fields
                // Each Add returns a new value that has to be assigned back; otherwise the flag
                // would be lost.
                dealership.ContactExtDealership.AdConnectConfigSettings = dealership.ContactExtDealership.AdConnectConfigSettings.Add(AdvertConfigSettings.EnableFacebookAdvertising);
                dealership.ContactExtDealership.AdConnectConfigSettings = dealership.ContactExtDealership.AdConnectConfigSettings.Add(AdvertConfigSettings.EnableAutomaticVehicleAdvertising);
                dealership.ContactExtDealership.AdConnectConfigSettings = dealership.ContactExtDealership.AdConnectConfigSettings.Add(AdvertConfigSettings.ModifyBudgetAsRequired);
                CurrentBRVehicle.ApplyAdvertConfigSettings(dealership.ContactExtDealership);
            }
        }

    }
}
