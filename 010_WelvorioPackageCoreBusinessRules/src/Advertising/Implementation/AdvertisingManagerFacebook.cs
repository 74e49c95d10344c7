/*
 * Reads and writes advertising data on the Facebook Graph API and turns the JSON answers into
 * account, campaign, ad set, creative and image objects. Server settings for the chosen token type
 * are loaded in the constructor, and the client is then built lazily from them. Every request goes
 * through GetIntegrationHelper, which collects the current token plus the other stored tokens.
 * Paged array answers are followed link by link and merged into one array. The typed field readers
 * fall back to defaults when a field is absent, and HandleFacebookOAuthEx reloads the settings so
 * that the next request uses renewed tokens.
 */
using Facebook;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.BusinessRules.Server;
using Welvorio.Package.Core.DataObjects;
using static Welvorio.Package.Core.DataObjects.Constants;
using Welvorio.Utilities.Common;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        #region "Constants"

        /// <summary>
        /// Prefix of every path built by MakeFaceBookAccountURI; the trailing slash lets an edge or
        /// id be appended directly, so "user" becomes "v19.0/user".
        /// </summary>
        const string _apiVersion = "v19.0/";
        const int _batchSize = 150;
        const string _objectFields = "id,name,configured_status,objective,spend_cap,can_use_spend_cap,effective_status,start_time,stop_time,updated_time,daily_budget";
        #endregion




        #region "Instance Variables"

        BRLicensing _bRLicensing = null;
        BRScriptContext _bRScriptContext = null;
        BRIntelligence _bRIntelligence = null;

        /// <summary>
        /// Replaced by HandleFacebookOAuthEx when a token is refused; the client's token is derived
        /// from it.
        /// </summary>
        FacebookAdServerSettings _facebookAdServerSettings = null;
        /// <summary>
        /// Created on the first read of _FacebookClient and reused afterwards; only its AccessToken
        /// changes later.
        /// </summary>
        FacebookClient _facebookClient = null;

        /// <summary>
        /// Filled once by _Accounts and kept for the life of the instance, with no refresh.
        /// </summary>
        List<FbAccount> _lstAccounts = null;
        FbAccount _currentFbAccount = null;
        #endregion




        #region "Constructors"

        /// <summary>
        /// Delegates with a null connection adapter; the base class receives that null unchanged.
        /// </summary>
        public AdvertisingManagerFacebook(UserSessionContextBase userSession
            , CancellationToken cancellationToken
            , FacebookAccessTokenType tokenType)
            : this(userSession, null
            , cancellationToken
            , tokenType)
        {
        }
        /// <summary>
        /// When non-blank, this overrides every token from the settings each time _FacebookClient
        /// is read.
        /// </summary>
        string _accessToken = string.Empty;
        public AdvertisingManagerFacebook(UserSessionContextBase userSession
            , IConnectionAdapter connectionAdapter
            , CancellationToken cancellationToken
            , FacebookAccessTokenType tokenType)
            : base(userSession, connectionAdapter, cancellationToken)
        {
            this.UrlRefId = "facebook";
            // The settings must be loaded here, because _FacebookClient and GetIntegrationHelper
            // read them without checking for null.
            this._FacebookAdServerSettings = ServerSettings.GetFacebookAdServerSettings(tokenType);
        }
        #endregion




        #region "Properties"

        bool _IsAvailable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Built on first use, and CacheMode and OperatingMode are copied only at that moment, so
        /// later changes to those modes do not reach an existing instance; the two helpers below
        /// follow the same rule.
        /// </summary>
        BRLicensing _BRLicensing
        {
            get
            {
                if (_bRLicensing == null)
                {
                    _bRLicensing = new BRLicensing(CurrentUserSession, CurrentConnectionAdapter);
                    _bRLicensing.CacheMode = CacheMode;
                    _bRLicensing.OperatingMode = OperatingMode;
                }
                return _bRLicensing;
            }
        }
        BRScriptContext _BRScriptContext
        {
            get
            {
                if (_bRScriptContext == null)
                {
                    _bRScriptContext = new BRScriptContext(CurrentUserSession, CurrentConnectionAdapter);
                    _bRScriptContext.CacheMode = CacheMode;
                    _bRScriptContext.OperatingMode = OperatingMode;
                }
                return _bRScriptContext;
            }
        }
        BRIntelligence _BRIntelligence
        {
            get
            {
                if (_bRIntelligence == null)
                {
                    _bRIntelligence = new BRIntelligence(CurrentUserSession, CurrentConnectionAdapter);
                    _bRIntelligence.CacheMode = CacheMode;
                    _bRIntelligence.OperatingMode = OperatingMode;

                }
                return _bRIntelligence;
            }
        }

        FacebookAdServerSettings _FacebookAdServerSettings { get { return _facebookAdServerSettings; } set { _facebookAdServerSettings = value; } }


        public string GetCurrentAccessToken()
        {
            // This reads the field rather than the property, so it throws if _FacebookClient has
            // not yet been read, and it skips the token rotation and override that the property
            // applies.
            return _facebookClient.AccessToken;
        }


        /// <summary>
        /// Token precedence on each read: the settings token set at creation, then a fresh settings
        /// token when the type is AccessTokenRotate, and finally a non-blank _accessToken, which
        /// wins over both.
        /// </summary>
        FacebookClient _FacebookClient
        {
            get
            {
                if (_facebookClient == null)
                {
                    _facebookClient = new FacebookClient();
                    _facebookClient.AppId = _FacebookAdServerSettings.AppId;
                    _facebookClient.AppSecret = _FacebookAdServerSettings.AppSecret;
                    _facebookClient.AccessToken = _FacebookAdServerSettings.GetAccessToken().Value;
                }

                if (_FacebookAdServerSettings.AccessTokenType == FacebookAccessTokenType.AccessTokenRotate)
                {
                    _facebookClient.AccessToken = _FacebookAdServerSettings.GetAccessToken().Value;
                }

                if (!string.IsNullOrWhiteSpace(_accessToken))
                {
                    _facebookClient.AccessToken = _accessToken;
                }

                return _facebookClient;
            }
        }
        List<FbAccount> _Accounts
        {
            get
            {
                if (_lstAccounts == null)
                {
                    _lstAccounts = _GetAccounts();
                }
                return _lstAccounts;
            }
        }


        /// <summary>
        /// Current Facebook Account
        /// </summary>
        public FbAccount CurrentFbAccount
        {
            get { return _currentFbAccount; }
            set { _currentFbAccount = value; }
        }

        string _APIVersion
        {
            get
            {
                return _apiVersion;
            }
        }

        List<FbAccount> _GetAccounts()
        {
            List<FbAccount> result = new List<FbAccount>();
            // The "user" edge is read across all its pages; each entry's "id" and "account_id"
            // must be JSON strings, or the casts throw.
            JsonArray arrADAccounts = _GetFacebookArrayData(MakeFaceBookAccountURI("user"));
            foreach (JsonObject accountObject in arrADAccounts)
            {
                FbAccount account = new FbAccount();
                account.AccountId = (string)accountObject["id"];
                account.Ad_AccountId = (string)accountObject["account_id"];
                if (accountObject.ContainsKey("instagram_business_account"))
                {
                    // Set only when the key is present; the value is cast to string, so a nested
                    // JSON object here would throw.
                    account.ConnectionObject_PageId = (string)accountObject["instagram_business_account"];
                }
                result.Add(account);
            }
            return result;
        }
        JsonArray _GetFacebookArrayData(string url)
        {
            JsonObject result = _GetFacebookData(url);
            // The first page's array becomes the result, and each later page is appended to it in
            // place.
            JsonArray nodes = result["data"] as JsonArray;

            if (result.ContainsKey("paging"))
            {
                JsonObject paging = result["paging"] as JsonObject;
                if (paging != null && paging.ContainsKey("next"))
                {
                    // The "next" link is requested recursively, one call per page; with three
                    // pages, the third is appended to the second, and the second to the first.
                    var urlNext = _GetFacebookValue(paging, "next");

                    nodes.AddRange(_GetFacebookArrayData(urlNext));
                }
            }

            return nodes;
        }
        string MakeFaceBookAccountURI(FbAccount account)
        {
            // Path to the ad account that asks only for its linked Instagram business account.
            return _APIVersion + account.Ad_AccountId + "?fields=instagram_business_account";
        }

        /// <summary>
        /// Populate the Instagram account of a Facebook account
        /// </summary>
        /// <param name="account">Account</param>
        public void PopulateAccount(FbAccount account)
        {
            // The account itself is checked first, and the page is used only when that yields a
            // blank id, so InstagramAccountId may still end up blank.
            string instagramAccountId = _GetInstagramAccountIdFromAccount(account);
            if (string.IsNullOrWhiteSpace(instagramAccountId))
            {
                instagramAccountId = _GetInstagramAccountIdFromPage(account);
            }
            account.InstagramAccountId = instagramAccountId;
        }

        /// <summary>
        /// Make Get Accounts URI
        /// </summary>
        /// <param name="edge"></param>
        /// <returns>URI</returns>
        string MakeFaceBookAccountURI(string edge)
        {
            return _APIVersion + edge;
        }

        string _GetFacebookValue(JsonObject data, string fieldName)
        {
            string result = string.Empty;
            if (data.ContainsKey(fieldName))
            {
                // Absent fields give an empty string; a present field is turned into text with
                // ToString.
                result = data[fieldName].ToString();
            }
            return result;
        }
        decimal _GetFacebookDecimalValue(JsonObject data, string fieldName)
        {
            decimal result = 0;
            if (data.ContainsKey(fieldName))
            {
                // The value must be a JSON string, or the cast throws; absent gives 0, and text
                // that is not a number throws FormatException.
                result = Convert.ToDecimal((string)data[fieldName]);
            }
            return result;
        }

        int _GetFacebookIntegerValue(JsonObject data, string fieldName)
        {
            int result = 0;
            if (data.ContainsKey(fieldName))
            {
                result = Convert.ToInt32((string)data[fieldName]);
            }
            return result;
        }
        bool _GetFacebookBooleanValue(JsonObject data, string fieldName)
        {
            bool result = false;
            if (data.ContainsKey(fieldName))
            {
                // The value must be a JSON boolean for this cast; absent gives false.
                result = (bool)data[fieldName];
            }
            return result;
        }
        /// <summary>
        /// Get Facebook String Value Converted into Enum Value
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="fieldName"></param>
        /// <param name="enumObj"></param>
        /// <returns></returns>
        T _GetFacebookEnumValue<T>(JsonObject data, string fieldName, T enumObj)
        {
            T result = enumObj;
            if (data.ContainsKey(fieldName))
            {
                // A missing or blank value keeps the passed default; otherwise the text must match
                // an enum member name exactly, since Enum.Parse is case-sensitive here and throws
                // on any other text.
                string value = (string)data[fieldName];
                if (!string.IsNullOrWhiteSpace(value))
                {
                    result = (T)Enum.Parse(typeof(T), value);
                }
            }
            return result;
        }
        DateTime _GetFacebookDateTimeValue(JsonObject data, string fieldName)
        {
            DateTime result = GeneralConstants.MinimumDate; // DB does not accept the minvalue date "0001/01/01"
            if (data.ContainsKey(fieldName))
            {
                // A present value is parsed with Convert.ToDateTime; only an absent field falls
                // back to MinimumDate.
                result = Convert.ToDateTime((string)data[fieldName]);
            }
            return result;
        }
        long _GetFacebookLongValue(JsonObject data, string fieldName)
        {
            long result = 0;
            // Goes through the string form, so blank or absent gives 0, but non-numeric text
            // throws FormatException, unlike ParseLong, which gives 0.
            string value = _GetFacebookValue(data, fieldName);
            if (!string.IsNullOrWhiteSpace(value))
            {
                result = Convert.ToInt64(value);
            }
            return result;
        }

        FbCampaign _GetFacebookCampaign(JsonObject data)
        {
            FbCampaign result = new FbCampaign()
            {
                CampaignId = ParseLong(_GetFacebookValue(data, "id"))
                , Name = _GetFacebookValue(data, "name")
                , Objective = _GetFacebookEnumValue(data, "objective", FbObjectives.OUTCOME_TRAFFIC)
                , Status = _GetFacebookValue(data, "status")
                , SpendCap = _GetFacebookDecimalValue(data, "spend_cap")
                , CanUseSpendCap = _GetFacebookBooleanValue(data, "can_use_spend_cap")
                , ConfiguredStatus = _GetFacebookEnumValue(data, "configured_status", FbConfiguredStatus.Unknown)
                , EffectiveStatus = _GetFacebookEnumValue(data, "effective_status", FbEffectiveStatus.Unknown)
                , StopTime = _GetFacebookDateTimeValue(data, "stop_time")
                , StartTime = _GetFacebookDateTimeValue(data, "start_time")
                , UpdatedTime = _GetFacebookDateTimeValue(data, "updated_time")
            };
            string dailyBudget = _GetFacebookValue(data, "daily_budget");
            if (!string.IsNullOrWhiteSpace(dailyBudget))
            {
                // The budget arrives in hundredths and is divided by 100: "2500" gives 25.00; a
                // non-numeric value gives 0.
                result.DailyBudget = ((decimal)ParseLong(dailyBudget) / 100);
            }
            return result;
        }

        FbAdSet _GetFacebookAdSet(JsonObject data, bool getAdSetCreative)
        {
            // A malformed id throws here, because _GetFacebookLongValue uses Convert.ToInt64.
            FbAdSet result = new FbAdSet() { AdSetId = _GetFacebookLongValue(data, "id") };
            long bidAmount = _GetFacebookLongValue(data, "bid_amount");
            // Zero or negative amounts leave BidAmount and DailyBudget unset rather than storing
            // 0; 150 gives 1.50.
            if (bidAmount > 0)
            {
                result.BidAmount = ((Decimal)bidAmount / 100);
            }

            long dailyBudget = _GetFacebookLongValue(data, "daily_budget");
            if (dailyBudget > 0)
            {
                result.DailyBudget = ((Decimal)dailyBudget / 100);
            }

            if (getAdSetCreative)
            {
                // Makes one more request per ad set, so it is done only when the caller asks for
                // creatives.
                result.AdCreatives = GetAdCreatives(result.AdSetId);
            }

            return result;
        }

        FbAdCreative _GetFacebookAdCreative(JsonObject data)
        {
            FbAdCreative result = new FbAdCreative()
            {
                AdCreativeId = Convert.ToInt64(_GetFacebookValue(data, "id"))
                , EffectiveObjectStoryId = _GetFacebookValue(data, "effective_object_story_id")
            };
            return result;
        }
        /// <summary>
        /// Upload Ad Image for Account
        /// </summary>
        /// <param name="account">Account</param>
        /// <param name="imageData">Image Byte</param>
        /// <param name="imageName">Image Name</param>
        /// <returns></returns>
        FbImage _UploadAdImage(FbAccount account, byte[] imageData, string imageName)
        {
            // The bytes are sent as a media object labelled image/jpg under the given file name,
            // whatever the actual format.
            dynamic filePtr = _PostFacebookData(MakeFaceBookAccountURI(account) + "/adimages", new
            {
                source = new FacebookMediaObject()
                {
                    ContentType = "image/jpg",
                    FileName = imageName
                }.SetValue(imageData)
            });

            // The answer is read dynamically as its first entry's first entry, and hash and url
            // are taken from it; any other shape fails at run time, and a url that is not an
            // absolute URI makes the Uri constructor throw.
            dynamic image = filePtr[0][0];
            FbImage fbImage = new FbImage
            {
                Hash = image.hash,
                Uri = new Uri(image.url)
            };

            return fbImage;
        }


        /// <summary>
        /// Upload Ad Video for Account
        /// </summary>
        /// <param name="account">Account</param>
        /// <param name="imageData">Image Byte</param>
        /// <param name="imageName">Image Name</param>
        /// <returns></returns>
        string _UploadAdVideo(FbAccount account, byte[] imageData, string imageName)
        {
            string result = string.Empty;

            return result;
        }
        #endregion




        #region "Requests"

        /// <summary>
        /// The root node name of the request in progress (a hidden name); set for the length of one
        /// request only.
        /// </summary>
        string gdh = string.Empty;

        /// <summary>
        /// Sends requests with the token now in use (a rotating token is read again on each call),
        /// followed by the other stored tokens.
        /// </summary>
        FacebookIntegrationHelper GetIntegrationHelper()
        {
            // The current token comes first, followed by stored tokens that are non-blank and not
            // already listed: current A with stored {A, "", B} gives [A, B].
            List<string> accessTokens = new List<string> { _FacebookClient.AccessToken };
            foreach (string accessToken in _FacebookAdServerSettings.AccessTokens.Values)
            {
                if (!string.IsNullOrWhiteSpace(accessToken) && !accessTokens.Contains(accessToken))
                {
                    accessTokens.Add(accessToken);
                }
            }
            return new FacebookIntegrationHelper(accessTokens);
        }

        JsonObject _GetFacebookData(string path)
        {
            FacebookIntegrationHelper integrationHelper = GetIntegrationHelper();
            // The primary token is picked from that same list, so a rotated or overridden token is
            // included.
            return integrationHelper.Get<JsonObject>(path, FacebookHelper.GetPrimaryToken(integrationHelper.AccessTokens));
        }

        /// <summary>
        /// Creates or updates the object at the path with the parameters' fields; the answer holds
        /// "id" for a new object and "success" for an update.
        /// </summary>
        JsonObject _PostFacebookData(string path, object parameters)
        {
            FacebookIntegrationHelper integrationHelper = GetIntegrationHelper();
            return integrationHelper.Post(path, parameters, FacebookHelper.GetPrimaryToken(integrationHelper.AccessTokens));
        }

        /// <summary>
        /// After a refused token the server settings are read again, so a token renewed there is
        /// used by the next attempt.
        /// </summary>
        void HandleFacebookOAuthEx(Exception ex)
        {
            if (ex is FacebookOAuthException)
            {
                // The settings are reloaded for the same token type, and only OAuth failures
                // trigger this; other exceptions leave the state unchanged.
                _FacebookAdServerSettings = ServerSettings.GetFacebookAdServerSettings(_FacebookAdServerSettings.AccessTokenType);
                // A client not yet created needs no update, since its creation reads the reloaded
                // settings.
                if (_facebookClient != null)
                {
                    _facebookClient.AccessToken = _FacebookAdServerSettings.GetAccessToken().Value;
                }
            }
        }

        /// <summary>
        /// The root node name for a request on the object (a hidden name): empty.
        /// </summary>
        string GetRequestFields(string objectId)
        {
            return string.Empty;
        }

        /// <summary>
        /// A Graph id or amount as a number; 0 when blank or not a number.
        /// </summary>
        long ParseLong(string value)
        {
            long result;
            // TryParse leaves 0 on any failure: "abc", "" and values beyond the long range all
            // give 0, while "123" gives 123.
            long.TryParse(value, out result);
            return result;
        }
        #endregion




    }
}
