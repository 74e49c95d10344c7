/*
 * Reads and changes Facebook ad campaigns for the current ad account and maps them to the
 * package's campaign objects. Each Graph API read or batch goes through CreateGETRequest or
 * CreateBatchRequest, which pause 150 ms first and retry on OAuth errors with Polly. Both GET
 * helpers set the shared gdh field to the caller's root node for the length of the request and
 * clear it afterwards. Campaign status is translated both ways between CampaignStatus and
 * FbEffectiveStatus, and listing, lookup, creation and deletion all need CurrentFbAccount or a
 * campaign id.
 */
using Facebook;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using Welvorio.Utilities.Common.Properties;
using Welvorio.Utilities.Common.Extensions;
using Polly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        #region Common functions

        /// <summary>
        /// Finds the account whose numeric id text matches config.FacebookClientCustomerId,
        /// ignoring case, and throws if none matches. The page id is copied from config only when
        /// it is not blank, so a blank value keeps the account's existing page id. When recursive
        /// is true the account is populated after the dealership is attached.
        /// </summary>
        public FbAccount GetAccountByFacebookCustomerId(DOAdvertisingConfig config, DOCompany dealership, bool recursive)
        {
            FbAccount account = GetAllAccounts().FirstOrDefault(x => config.FacebookClientCustomerId.Equals(x.Ad_AccountId_Digit.ToString(), StringComparison.OrdinalIgnoreCase));

            if (account != null)
            {
                if (!string.IsNullOrWhiteSpace(config.FacebookClientPageId))
                {
                    account.ConnectionObject_PageId = config.FacebookClientPageId;
                }

                account.Mc_Dealership = dealership;
                if (recursive)
                    PopulateAccount(account);
            }
            else
                throw new Exception("Account not found: " + config.FacebookClientCustomerId);

            return account;
        }

        private string GetFormattedAccountId(string accountId)
        {
            // Asks the Graph API for the "act_{accountId}" object with only the account_id field
            // and returns that field's value.
            JsonObject response = CreateGETRequest(MakeFaceBookAccountURI(string.Format("act_{0}?fields=account_id", accountId)), "name");

            string id = _GetFacebookValue(response, "account_id");

            return id;
        }

        /// <summary>
        /// Sends a GET to a full URL with up to 3 retries, 500 ms apart, on FacebookOAuthException.
        /// The token is picked by index from the helper's token list, starting at index 0.
        /// </summary>
        private JsonObject CreateGETRequest(string url, string rootNode = "")
        {
            try
            {
                // Fixed 150 ms pause before every request of this kind.
                BRAdvertising.SleepThread(new System.TimeSpan(0, 0, 0, 0, 150));

                JsonObject response = null;

                var policy = Policy.Handle<FacebookOAuthException>().WaitAndRetry(3, (i) => new TimeSpan(0, 0, 0, 0, 500));

                // gdh holds rootNode only while this request runs; the finally block resets it to
                // an empty string even when the request throws.
                gdh = rootNode;

                int currTokenIndex = 0;

                try
                {
                    policy.Execute(() =>
                    {
                        response = GetIntegrationHelper().Get<JsonObject>(url, FacebookHelper.GetAccessTokenByIndex(GetIntegrationHelper().AccessTokens, currTokenIndex));
                    });
                }
                catch (FacebookOAuthException ex)
                {
                    // Reached once all retries have failed; the message reports the token index
                    // against the token count, and the OAuth exception is kept as the inner
                    // exception.
                    string logLine = $"Cannot proceed with facebook request. {currTokenIndex.ToString()}/{GetIntegrationHelper().AccessTokens.Count.ToString()}";

                    throw new Exception(logLine, ex);
                }

                return response;
            }
            finally
            {
                gdh = string.Empty;
            }
        }

        /// <summary>
        /// Sends a GET to "{id}/{parameters}" using the primary token, where parameters is turned
        /// into text by string.Format. pauseSeconds is passed to WaitAndRetry as the retry count,
        /// so the default of 1 gives one retry after 500 ms, for two attempts in all.
        /// </summary>
        private JsonObject CreateGETRequest(string id, object parameters, string rootNode = "", int pauseSeconds = 1)
        {
            BRAdvertising.SleepThread(new System.TimeSpan(0, 0, 0, 0, 150));

            JsonObject response = null;

            string facebookResponse = string.Empty;

            string logLine;

            try
            {
                // Runs before each retry. It stores the last error text so the final exception
                // message can include it, and passes the exception to HandleFacebookOAuthEx.
                void LogRetry(Exception ex, TimeSpan timeSpan)
                {
                    facebookResponse = $"Cannot proceed with facebook request attempt. Facebook Object : {id}. Error message: {ex.Message}";

                    HandleFacebookOAuthEx(ex);
                }

                // Retries both OAuth errors and WebExceptionWrapper; any other exception falls
                // straight through to the catch below without a retry.
                var policy = Policy.Handle<FacebookOAuthException>()
                                    .Or<WebExceptionWrapper>()
                                        .WaitAndRetry(pauseSeconds,
                                    (i) => new TimeSpan(0, 0, 0, 0, 500),
                                        onRetry: LogRetry);

                policy.Execute(() =>
                {
                    // Here gdh is set inside the retried delegate, so every attempt sets it again
                    // before the call.
                    gdh = rootNode;
                    response = GetIntegrationHelper().Get<JsonObject>(string.Format("{0}/{1}", id, parameters), FacebookHelper.GetPrimaryToken(GetIntegrationHelper().AccessTokens));
                });
            }
            catch (Exception ex)
            {
                // OAuth failures also carry Facebook's user-facing error message. Every failure is
                // rethrown as a plain Exception wrapping the original, with the last retry text
                // appended.
                if (ex is FacebookOAuthException)
                {
                    logLine = $"Cannot request Facebook Object:  {id}.  Error : {((FacebookApiException)(ex as FacebookOAuthException)).ErrorUserMsg}. Response: {facebookResponse}";
                    throw new Exception(logLine, ex);
                }

                logLine = $"Cannot request Facebook Object:  {id}. Response: {facebookResponse}";
                throw new Exception(logLine, ex);
            }

            finally
            {
                gdh = string.Empty;
            }

            return response;
        }

        /// <summary>
        /// Sends a batch, retrying 3 times, 500 ms apart, on OAuth errors, with the token at index
        /// 0. A failure after the retries is wrapped and rethrown.
        /// </summary>
        private JsonArray CreateBatchRequest(List<FacebookBatchParameter> batchParams)
        {
            BRAdvertising.SleepThread(new System.TimeSpan(0, 0, 0, 0, 150));
            JsonArray results = null;

            var policy = Policy.Handle<FacebookOAuthException>().WaitAndRetry(3, (i) => new TimeSpan(0, 0, 0, 0, 500));

            bool gotWinner = false;

            int currTokenIndex = 0;

            try
            {
                policy.Execute(() =>
                {
                    results = GetIntegrationHelper().Batch(batchParams, FacebookHelper.GetAccessTokenByIndex(GetIntegrationHelper().AccessTokens, currTokenIndex));
                    gotWinner = results != null;
                });
            }
            catch (FacebookOAuthException ex)
            {
                string logLine = $"Cannot proceed with facebook BATCH request. {currTokenIndex.ToString()}/{GetIntegrationHelper().AccessTokens.Count.ToString()}  tokens in use. Error : {ex.Message}";

                throw new Exception(logLine, ex);
            }

            // A null batch result is not treated as an error. It leads to a second run of the same
            // policy using the primary token instead.
            if (gotWinner) return results;

            policy.Execute(() =>
            {
                results = GetIntegrationHelper().Batch(batchParams, FacebookHelper.GetPrimaryToken(GetIntegrationHelper().AccessTokens));
            });

            return results;
        }

        #endregion

        #region ICampaignManager

        /// <summary>
        /// Gets the campaigns with the given status.
        /// 
        /// NOTE: Warning - Campaign status and serving status are VERY important concepts.
        /// Please read: http://developers.facebook.com/docs/reference/ads-api/adgroup/
        /// </summary>
        public override List<DOCampaignBase> GetCampaigns(CampaignStatus inStatus)
        {
            return GetCampaigns(new CampaignStatus[] { inStatus });
        }

        public override List<DOCampaignBase> GetCampaigns()
        {
            return GetCampaigns(new CampaignStatus[] { CampaignStatus.ENABLED, CampaignStatus.PAUSED});
        }

        /// <summary>
        /// Turns each requested status into its Facebook effective status and formats them into the
        /// URL filter, for example ENABLED and PAUSED give "ACTIVE,PAUSED". An empty status array
        /// leaves the filter empty, so the account's campaign URL is built with no status filter.
        /// </summary>
        private List<DOCampaignBase> GetCampaigns(params CampaignStatus[] inStatus)
        {
            List<FbEffectiveStatus> effectiveStatuses = new List<FbEffectiveStatus>();
            foreach (CampaignStatus status in inStatus)
            {
                effectiveStatuses.Add(GetEffectiveStatus(status));
            }

            string filters = string.Empty;

            if (effectiveStatuses.Count() > 0)
            {
                filters = string.Format(FacebookConstants.URL_FILTERING_SETTINGS, String.Join(",", effectiveStatuses));
            }

            return GetCampaignsByFilterParams(filters);
        }

        /// <summary>
        /// Needs CurrentFbAccount to be set. Campaigns whose names are in
        /// FacebookConstants.TEST_CAMPAIGN_NAMES are dropped before mapping, so they never reach
        /// callers.
        /// </summary>
        private List<DOCampaignBase> GetCampaignsByFilterParams(string filterParams)
        {
            if (CurrentFbAccount == null)
                throw new Exception("CurrentFbAccount is NULL");

            List<FbCampaign> fbCampaigns = GetFacebookCampaigns(CurrentFbAccount, filterParams, MakeFaceBookAccountURI(string.Format(FacebookConstants.URL_ACCOUNT_CAMPAIGNS, CurrentFbAccount.Ad_AccountId, _objectFields, filterParams)));
            fbCampaigns = fbCampaigns.Where(x => !FacebookConstants.TEST_CAMPAIGN_NAMES.Contains(x.Name)).ToList();

            List<DOCampaignBase> campaigns = new List<DOCampaignBase>();
            foreach (FbCampaign campaign in fbCampaigns)
            {
                campaigns.Add(GetFacebookCampaign(campaign));
            }

            return campaigns;
        }

        /// <summary>
        /// Only id, stop time, status and daily budget are copied into the result; other FbCampaign
        /// fields are not carried over.
        /// </summary>
        private DOFacebookCampaign GetFacebookCampaign(FbCampaign campaign)
        {
            return new DOFacebookCampaign
            {
                CampaignId = campaign.CampaignId.ToString(),
                EndDate = campaign.StopTime,
                ActualStatus = GetCampaignStatus(campaign),
                DailyBudget = campaign.DailyBudget,
            };
        }

        /// <summary>
        /// Only Unknown, ACTIVE, PAUSED and DELETED have a direct match. Every other effective
        /// status, such as PENDING_REVIEW, ARCHIVED or CAMPAIGN_PAUSED, falls through to UNKNOWN.
        /// </summary>
        private CampaignStatus GetCampaignStatus(FbCampaign campaign)
        {
            switch (campaign.EffectiveStatus)
            {
                case FbEffectiveStatus.Unknown:
                    return CampaignStatus.UNKNOWN;
                case FbEffectiveStatus.ACTIVE:
                    return CampaignStatus.ENABLED;
                case FbEffectiveStatus.PAUSED:
                    return CampaignStatus.PAUSED;
                case FbEffectiveStatus.DELETED:
                    return CampaignStatus.REMOVED;
                case FbEffectiveStatus.PENDING_REVIEW:
                    break;
                case FbEffectiveStatus.PREAPPROVED:
                    break;
                case FbEffectiveStatus.PENDING_BILLING_INFO:
                    break;
                case FbEffectiveStatus.CAMPAIGN_PAUSED:
                    break;
                case FbEffectiveStatus.ARCHIVED:
                    break;
                case FbEffectiveStatus.ADSET_PAUSED:
                    break;
                default:
                    break;
            }

            return CampaignStatus.UNKNOWN;
        }

        private FbEffectiveStatus GetEffectiveStatus(CampaignStatus status)
        {
            // Inverse of GetCampaignStatus for the four statuses that map both ways; any other
            // value stays Unknown.
            FbEffectiveStatus result = FbEffectiveStatus.Unknown;

            switch (status)
            {
                case CampaignStatus.UNKNOWN:
                    result = FbEffectiveStatus.Unknown;
                    break;
                case CampaignStatus.ENABLED:
                    result = FbEffectiveStatus.ACTIVE;
                    break;
                case CampaignStatus.PAUSED:
                    result = FbEffectiveStatus.PAUSED;
                    break;
                case CampaignStatus.REMOVED:
                    result = FbEffectiveStatus.DELETED;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Reads the array at url and parses each element into an FbCampaign. The fbAccount and
        /// filterParams arguments are not read, since the filter is already part of url.
        /// </summary>
        private List<FbCampaign> GetFacebookCampaigns(FbAccount fbAccount, string filterParams, string url)
        {
            // Get raw response
            JsonArray response = _GetFacebookArrayData(url);

            List<FbCampaign> campaigns = new List<FbCampaign>();

            foreach (JsonObject campaignJson in response)
            {
                campaigns.Add(_GetFacebookCampaign(campaignJson));
            }

            return campaigns;
        }

        /// <summary>
        /// Reads one campaign by id with the shared field list and maps it the same way as the
        /// listing does.
        /// </summary>
        public override DOCampaignBase GetCampaign(long campaignId)
        {
            JsonObject response = CreateGETRequest(MakeFaceBookAccountURI(string.Format(FacebookConstants.URL_CAMPAIGN_BY_ID, campaignId, _objectFields)), "name");

            FbCampaign campaign = _GetFacebookCampaign(response);

            return GetFacebookCampaign(campaign);
        }

        public override decimal CalculateOverallDealershipBudget(DOCompany dealership)
        {
            decimal dealershipMonthlyBudget = dealership.ContactExtDealership.FBTotalMonthBudget;

            return GetOverallDealershipBudget(dealershipMonthlyBudget);
        }

        /// <summary>
        /// Adds up ApplicableDailyBudget for adverts whose CampaignId matches a campaign in the
        /// list that is ENABLED. For example, adverts of 10 and 15 on an enabled campaign and 20 on
        /// a paused one give 25.
        /// </summary>
        public override decimal CalculateCurrentlyPublishedDailyBudgetTotal(List<DOCampaignBase> campaigns, DOCompany dealership, DOBaseCollection vehicleAdverts)
        {
            decimal dealershipMonthlyBudget = dealership.ContactExtDealership.FBTotalMonthBudget;

            decimal dailyBudget = vehicleAdverts.Cast<DOVehicleAdvert>().Where(x => campaigns.Any(c => c.CampaignId == x.CampaignId && c.ActualStatus == CampaignStatus.ENABLED)).Sum(y => y.ApplicableDailyBudget);

            return dailyBudget;
        }

        /// <summary>
        /// Deletes by posting configured_status DELETED to the campaign id. A response without
        /// "success" set to true counts as a failure.
        /// </summary>
        public override void RemoveCampaign(long campaignId)
        {
            dynamic parametersExpandoObject = new System.Dynamic.ExpandoObject();
            parametersExpandoObject.configured_status = FbConfiguredStatus.DELETED.ToString();

            try
            {
                JsonObject response = _PostFacebookData(MakeFaceBookAccountURI(campaignId.ToString()), parametersExpandoObject);

                if (!response.ContainsKey("success") || (bool)response["success"] != true)
                    throw new Exception(string.Format("Campaign delete request failed for campaign : {0}", campaignId));
            }
            catch(Exception ex)
            {
                // Catches the failure thrown just above as well as transport errors, so a
                // "success" failure reaches the caller wrapped twice with the same message.
                throw new Exception(string.Format("Campaign delete request failed for campaign : {0}", campaignId), ex);
            }
        }

        /// <summary>
        /// Creates a campaign under CurrentFbAccount with the OUTCOME_TRAFFIC objective and start
        /// and stop times as Unix timestamps, then reads it back by the returned id.
        /// </summary>
        public DOCampaignBase AddCampaign(string name, FbConfiguredStatus status, DateTime startDate, DateTime endDate, DOVehicleAdvert advert)
        {
            FbAccount account = CurrentFbAccount;

            dynamic parametersExpandoObject = new System.Dynamic.ExpandoObject();
            parametersExpandoObject.name = name;
            parametersExpandoObject.configured_status = status.ToString();
            parametersExpandoObject.objective = FbObjectives.OUTCOME_TRAFFIC.ToString();
            parametersExpandoObject.start_time = startDate.ToUnixTimestamp();
            parametersExpandoObject.stop_time = endDate.ToUnixTimestamp();

            // With special rules on, categories are chosen from the advert; otherwise an empty
            // special_ad_categories array is sent.
            if (IsSpecialRulesEnabled())
                AddSpecialAdCategories(advert, parametersExpandoObject);
            else
                parametersExpandoObject.special_ad_categories = new string[] { };

            DOCampaignBase campaign = null;

            try
            {
                JsonObject response = _PostFacebookData(MakeFaceBookAccountURI(string.Format(FacebookConstants.URL_ACCOUNT_CAMPAIGNS, account.Ad_AccountId, string.Empty, string.Empty)), parametersExpandoObject);
                // One retry after 500 ms, covering any exception. A retry repeats only the
                // read-back, so the campaign is created once.
                Policy.Handle<Exception>().WaitAndRetry(1, (i) => new TimeSpan(0, 0, 0, 0, 500), onRetry: (ex, span) => { }).Execute(() =>
                {
                    campaign = GetCampaign(System.Convert.ToInt64(response["id"]));
                });
            }
            catch (Exception ex)
            {
                // Any failure, in the create post or the read-back, is rethrown with the account
                // id and campaign name. If only the read-back failed, the campaign may already
                // exist on Facebook.
                throw new Exception(string.Format("API call failed. AccountId: {0}  Add Campaign: {1} ", account.Ad_AccountId, name), ex);
            }
            return campaign;
        }

        #endregion
    }
}
