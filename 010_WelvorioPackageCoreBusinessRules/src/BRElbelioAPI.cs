/*
 * Wraps the Elbelio API client for the business layer. It logs in, keeps the login result in the
 * shared API cache, and forwards calls for signing requests, vehicle-check pricing, purchased
 * vehicles, password reset, MFA, vehicle descriptions, and company and address lookups. A
 * SetupRefreshToken overload builds a logged-in client and stores its TokenLoginResult in
 * BRBase.APICache under a "Token" key. If this instance has no client yet, CurrentElbelioApiClient
 * rebuilds one from that cache entry, and every read of it runs CheckAuthentication. Many service
 * methods map client DTOs to local objects and turn failures into DataException or the client's
 * own exception type, while password reset and the anonymous MFA check use a separate client built
 * with no credentials.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;

using Welvorio.Utilities.Common.Extensions;

using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Constants;

using Newtonsoft.Json;


using GarveRo.Core.Common.DTO;
using Elbelio.Api;
using Elbelio.Api.Models;
using System.Data;
using System.Runtime.Remoting.Contexts;
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.TransientFaultHandling;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
using DOLookupInternal = Welvorio.Package.Core.DataObjects.DOLookupInternal;

namespace Welvorio.Package.Core.BusinessRules
{
    public class BRElbelioAPI : BRBase
    {
        /// <summary>
        /// Evaluated once per application domain when the type is first used. ApiLocation parses it
        /// on every read, so a malformed address surfaces there as a UriFormatException.
        /// </summary>
        public static string BaseAddressRestApi = Server.ServerSettings.GetServiceAddress("ElbelioApiAddress", "https://api.elbelio.biz/WholesaleGuardianApi/api/10");

        /// <summary>
        /// The API client for this instance. It stays null until a SetupRefreshToken overload,
        /// SetupRefreshTokenFromCache or the property setter assigns it.
        /// </summary>
        private Elbelio.Api.Client.ElbelioAPIClient us;
        private DAElbelio daElbelio;
        private BREnvironment brEnvironment;
        private BRCompany brCompany;
        private DOContactBase doUser;

        private string sVersion;

        /// <summary>
        /// Delegates with a null connection adapter, so BRBase decides which connection to use.
        /// </summary>
        public BRElbelioAPI(UserSessionContextBase userSession)
            : this(userSession, null)
        {
        }

        public BRElbelioAPI(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter)
        {
            // Sessions whose UserInterface is MarketingApi or WebApi cannot use this class. They
            // fail here with MethodAccessException, whose message ends with the interface name.
            if (this.CurrentUserSession.UserInterface == GarveRo.Core.Common.Session.UserInterface.MarketingApi || this.CurrentUserSession.UserInterface == GarveRo.Core.Common.Session.UserInterface.WebApi)
                throw new MethodAccessException(BRAPIKeys.MethodAccessException + this.CurrentUserSession.UserInterface.ToString());
        }

        /// <summary>
        /// Logs in with a customer number and credentials, replaces this instance's client, then
        /// caches the client's TokenLoginResult so later instances can rebuild a client from it.
        /// </summary>
        public void SetupRefreshToken(Guid clientId, int customerNumber, string username, string password)
        {
            // NeedToReAuthenticate returns true, so this block runs on every call.
            if (NeedToReAuthenticate())
            {
                this.us = new Elbelio.Api.Client.ElbelioAPIClient(
                    clientId: clientId,
                    baseUri: ApiLocation,
                    customerNumber: customerNumber,
                    username: username,
                    password: password
                    );
                // The client is assigned first, so this read of CurrentElbelioApiClient runs
                // CheckAuthentication on the new client instead of going to the cache.
                var cachedAuth = new DOLookupExternal
                {
                    TemporaryFieldObject1 = CurrentElbelioApiClient.TokenLoginResult // NOTE: Cached object is a DTOTokenLoginResult object (in this instance)
                };
                // The cache timestamp comes from DABase. Its first use builds DAElbelio, which
                // reads the general config through BREnvironmentInternal to get the base time
                // zone.
                BRBase.APICache.SetObject(GetClientTokenKey(), cachedAuth, this.DABase.CurrentDateTime);
            }
        }

        /// <summary>
        /// Same flow as the customer-number overload, with an added device id, one-time code, MFA
        /// type and remember-device flag passed to the client.
        /// </summary>
        public void SetupRefreshToken(Guid clientId, int customerNumber, string username, string password, string deviceId, string otp, MfaType mfaType, bool rememberDevice)
        {
            if (NeedToReAuthenticate())
            {
                this.us = new Elbelio.Api.Client.ElbelioAPIClient(
                    clientId: clientId,
                    baseUri: ApiLocation,
                    customerNumber: customerNumber,
                    username: username,
                    password: password,
                    deviceId: deviceId,
                    otp: otp,
                    mfaType: mfaType,
                    rememberDevice: rememberDevice
                    );
                var cachedAuth = new DOLookupExternal
                {
                    TemporaryFieldObject1 = CurrentElbelioApiClient.TokenLoginResult // NOTE: Cached object is a DTOTokenLoginResult object (in this instance)
                };
                BRBase.APICache.SetObject(GetClientTokenKey(), cachedAuth, this.DABase.CurrentDateTime);
            }
        }

        /// <summary>
        /// Same flow, but the customer is identified by an account key Guid instead of a customer
        /// number.
        /// </summary>
        public void SetupRefreshToken(Guid clientId, Guid customerAccountKey, string username, string password)
        {
            if (NeedToReAuthenticate())
            {
                this.us = new Elbelio.Api.Client.ElbelioAPIClient(
                    clientId: clientId,
                    baseUri: ApiLocation,
                    customerAccountKey: customerAccountKey,
                    username: username,
                    password: password
                    );
                var cachedAuth = new DOLookupExternal
                {
                    TemporaryFieldObject1 = CurrentElbelioApiClient.TokenLoginResult // NOTE: Cached object is a DTOTokenLoginResult object (in this instance)
                };
                BRBase.APICache.SetObject(GetClientTokenKey(), cachedAuth, this.DABase.CurrentDateTime);
            }
        }

        /// <summary>
        /// Account-key login with the MFA arguments. The cached value is again the client's
        /// TokenLoginResult.
        /// </summary>
        public void SetupRefreshToken(Guid clientId, Guid customerAccountKey, string username, string password, string deviceId, string otp, MfaType mfaType, bool rememberDevice)
        {
            if (NeedToReAuthenticate())
            {
                this.us = new Elbelio.Api.Client.ElbelioAPIClient(
                    clientId: clientId,
                    baseUri: ApiLocation,
                    customerAccountKey: customerAccountKey,
                    username: username,
                    password: password,
                    deviceId: deviceId,
                    otp: otp,
                    mfaType: mfaType,
                    rememberDevice: rememberDevice
                    );
                var cachedAuth = new DOLookupExternal
                {
                    TemporaryFieldObject1 = CurrentElbelioApiClient.TokenLoginResult // NOTE: Cached object is a DTOTokenLoginResult object (in this instance)
                };
                BRBase.APICache.SetObject(GetClientTokenKey(), cachedAuth, this.DABase.CurrentDateTime);
            }
        }

        /// <summary>
        /// The answer is constant, so every SetupRefreshToken overload builds a new client and
        /// overwrites the cache entry.
        /// </summary>
        private bool NeedToReAuthenticate()
        {
            return true;
        }

        /// <summary>
        /// The client used by every authenticated call in this class. A getter that finds no client
        /// restores one from the cache first.
        /// </summary>
        public Elbelio.Api.Client.ElbelioAPIClient CurrentElbelioApiClient
        {
            get
            {
                // A missing client is rebuilt from the cached token. If nothing is cached, this
                // throws UnauthorizedAccessException with the invalid-credentials message.
                if (this.us == null)
                    SetupRefreshTokenFromCache();

                // This runs on every read, so a method that reads the property twice authenticates
                // twice; GetCurrentAccessToken is one example.
                this.us.CheckAuthentication();

                return this.us;
            }
            // The setter assigns the client directly. It neither caches it nor runs
            // CheckAuthentication.
            set
            {
                this.us = value;
            }
        }

        /// <summary>
        /// Builds a client from the cached TokenLoginResult, always with the desktop client id,
        /// whatever id was used at login.
        /// </summary>
        public void SetupRefreshTokenFromCache()
        {
            var doExternalAuthResult = BRBase.APICache.GetObject(GetClientTokenKey()) as DOLookupExternal;
            // An entry that is missing, of the wrong type, or holding no TemporaryFieldObject1 is
            // treated as not logged in.
            if (doExternalAuthResult != null && doExternalAuthResult.TemporaryFieldObject1 != null)
            {
                // The "as" cast gives null if the cached object is some other type, and that null
                // is then passed to the client as its refresh token.
                var cachedObject = doExternalAuthResult.TemporaryFieldObject1 as DTOTokenLoginResult; // NOTE: Cached object is a DTOTokenLoginResult object (in this instance)

                this.us = new Elbelio.Api.Client.ElbelioAPIClient(
                    clientId: GeneralConstants.ClientId_ElbelioDesktop,
                    baseUri: ApiLocation,
                    refreshToken: cachedObject
                    );
            }
            else
                throw new UnauthorizedAccessException(BRAPIMessages.InvalidUsernameorPassword);
        }

        public void CheckRefreshTokenIsValid()
        {
            this.CurrentElbelioApiClient.CheckAuthentication();
        }

        /// <summary>
        /// Returns the refresh token as JSON. The lowercase property name makes the output
        /// {"token":"..."}.
        /// </summary>
        public string GetCurrentRefreshToken()
        {
            var userToken = new DTORefreshToken()
            {
                token = this.CurrentElbelioApiClient.RefreshToken,
            };

            return JsonConvert.SerializeObject(userToken);
        }

        /// <summary>
        /// AccessTokenExpiry is nullable, and reading Value throws InvalidOperationException when
        /// the client has no expiry.
        /// </summary>
        public DTOAccessToken GetCurrentAccessToken()
        {
            var userToken = new DTOAccessToken()
            {
                token = this.CurrentElbelioApiClient.AccessToken,
                tokenExpirationUtc = this.CurrentElbelioApiClient.AccessTokenExpiry.Value
            };
            return userToken;
        }

        // Needed for Serialization

        public class DTORefreshToken
        {
            private string _token;

            /// <summary>
            /// The lowercase name is kept so the serialized JSON key is "token".
            /// </summary>
            public string token
            {
                get { return _token; }
                set { _token = value; }
            }

            public DTORefreshToken() { }
        }

        public class DTOAccessToken
        {
            private string _token;
            private DateTime _tokenExpirationUtc;

            public string token
            {
                get { return _token; }
                set { _token = value; }
            }

            /// <summary>
            /// The expiry is copied straight from AccessTokenExpiry; this class does not convert
            /// the time zone.
            /// </summary>
            public DateTime tokenExpirationUtc
            {
                get { return _tokenExpirationUtc; }
                set { _tokenExpirationUtc = value; }
            }

            public DTOAccessToken() { }
        }

        /// <summary>
        /// A new Uri is built from BaseAddressRestApi on each access. Every client constructed
        /// here, including the anonymous ones, takes its base address from this.
        /// </summary>
        public Uri ApiLocation
        {
            get
            {
                return new Uri(BaseAddressRestApi);
            }
        }

        /// <summary>
        /// The key comes from BRBase.GetKey with "Token". SetupRefreshToken writes under it and
        /// SetupRefreshTokenFromCache reads under it, so both must keep using this method.
        /// </summary>
        private string GetClientTokenKey()
        {
            return this.GetKey("Token");
        }

        /// <summary>
        /// Built lazily and then reused. Creating it needs BREnvironmentInternal's general config,
        /// because that config supplies the base time zone.
        /// </summary>
        DAElbelio DABase
        {
            get
            {
                if (this.daElbelio == null)
                    this.daElbelio = new DAElbelio(this.CurrentUserSession, this.CurrentConnectionAdapter, this.BREnvironmentInternal.SelectConfigGeneral().BaseTimeZoneInfo);
                return this.daElbelio;
            }
        }

        /// <summary>
        /// Lazily created on the same session and connection. CacheMode and OperatingMode are
        /// copied only once, so later changes on this object do not reach it.
        /// </summary>
        BREnvironment BREnvironmentInternal
        {
            get
            {
                if (this.brEnvironment == null)
                {
                    this.brEnvironment = new BREnvironment(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brEnvironment.CacheMode = this.CacheMode;
                    this.brEnvironment.OperatingMode = this.OperatingMode;
                }
                return this.brEnvironment;
            }
        }

        /// <summary>
        /// Built lazily like BREnvironmentInternal, copying CacheMode and OperatingMode at creation
        /// only.
        /// </summary>
        BRCompany BRCompanyInternal
        {
            get
            {
                if (this.brCompany == null)
                {
                    this.brCompany = new BRCompany(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brCompany.CacheMode = this.CacheMode;
                    this.brCompany.OperatingMode = this.OperatingMode;
                }
                return this.brCompany;
            }
        }

        /// <summary>
        /// Loads the session owner's contact through BRCompany on first access and keeps it for
        /// this instance's lifetime.
        /// </summary>
        DOContactBase UserDO
        {
            get
            {
                if (this.doUser == null)
                {
                    this.doUser = BRCompanyInternal.SelectUser(this.CurrentUserSession.OwnerId);
                }
                return this.doUser;
            }
        }

        /// <summary>
        /// Read from client app settings on every access, with no caching.
        /// </summary>
        int AccountNo
        {
            get
            {
                return Utilities.Common.AppConfig.ClientAppSettings.GetAccountNo();
            }

        }

        /// <summary>
        /// Reads BRAPIKeys.Version on first access and returns the stored string after that.
        /// </summary>
        public string Version
        {
            get
            {
                if (this.sVersion == null)
                {
                    this.sVersion = BRAPIKeys.Version;
                }
                return this.sVersion;
            }
        }

        #region Services

        /// <summary>
        /// Asks the API to queue sending a signing request. Returns true only when the reply parses
        /// to the same Guid that was sent.
        /// </summary>
        public bool QueueSigningRequestSend(Guid signingRequestID, SigningRequestType requestType)
        {
            try
            {
                var result = this.CurrentElbelioApiClient.QueueSigningRequestSend(signingRequestID, requestType.ToString());

                Guid resultGuid;
                // The parse result is ignored. A reply that is not a Guid leaves Guid.Empty, which
                // matches only when signingRequestID is itself empty.
                Guid.TryParse(result, out resultGuid);
                return resultGuid == signingRequestID;
            }
            catch (Exception exception)
            {
                // Errors whose message contains the API HTTP response code are rewrapped as
                // DataException, keeping the original as the inner exception. Any other error is
                // rethrown unchanged.
                if (exception.Message.Contains(BRAPIKeys.ApiHttpResponseExceptionCode))
                {
                    throw new DataException(exception.Message, exception);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Revokes a queued signing request. Unlike the send and check methods, an unparseable
        /// reply returns false outright.
        /// </summary>
        public bool QueueSigningRequestRevoke(Guid signingRequestID, SigningRequestType requestType)
        {
            try
            {
                var result = this.CurrentElbelioApiClient.QueueSigningRequestRevoke(signingRequestID, requestType.ToString());

                Guid resultGuid;
                if (Guid.TryParse(result, out resultGuid))
                {
                    return resultGuid == signingRequestID;
                }
                return false;
            }
            catch (Exception exception)
            {
                if (exception.Message.Contains(BRAPIKeys.ApiHttpResponseExceptionCode))
                {
                    throw new DataException(exception.Message, exception);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Checks a queued signing request. It compares the reply with the sent Guid in the same
        /// way as the send method, and handles errors the same way.
        /// </summary>
        public bool QueueSigningRequestCheck(Guid signingRequestID, SigningRequestType requestType)
        {
            try
            {
                var result = this.CurrentElbelioApiClient.QueueSigningRequestCheck(signingRequestID, requestType.ToString());

                Guid resultGuid;
                Guid.TryParse(result, out resultGuid);
                return resultGuid == signingRequestID;
            }
            catch (Exception exception)
            {
                if (exception.Message.Contains(BRAPIKeys.ApiHttpResponseExceptionCode))
                {
                    throw new DataException(exception.Message, exception);
                }
                else
                {
                    throw;
                }
            }
        }

        #endregion

        #region Vehicle Check

        /// <summary>
        /// Prices only the Basic and Full service types.
        /// </summary>
        public DOBaseCollection GetVehicleCheckPricing()
        {
            return GetDealerzoneServicePricing(new ServiceType[] { ServiceType.Basic, ServiceType.Full });
        }

        /// <summary>
        /// Fetches every price from the API, keeps those whose numeric ServiceTypeEnum matches one
        /// of the requested types, and maps each one to a DOLookupExternal.
        /// </summary>
        public DOBaseCollection GetDealerzoneServicePricing(params ServiceType[] serviceTypes)
        {
            DOBaseCollection doBaseCollection = new DOBaseCollection();

            try
            {
                var fullVehiclePrice = this.CurrentElbelioApiClient.GetVehicleCheckPricing();

                List<Elbelio.Api.Models.DTOVehicleCheckPrice> results = new List<Elbelio.Api.Models.DTOVehicleCheckPrice>();

                // The outer loop keeps the API's order. For example, asking for (Full, Basic)
                // still lists Basic first if the API returns it first. A type passed twice adds
                // its price twice, and an empty argument list gives an empty collection.
                foreach(var dto in fullVehiclePrice)
                {
                    foreach (var item in serviceTypes)
                    {
                        if (dto.ServiceTypeEnum == (int)item)
                        {
                            results.Add(dto);
                        }
                    }
                }
                foreach (var dto in results)
                {
                    // Reference holds the service type text and Code holds its numeric enum as a
                    // string. Comment is the price formatted through the pricing-comment template.
                    var vehicleCheckDO = new DOLookupExternal()
                    {
                        Name = dto.Name,
                        Description = dto.Description,
                        Reference = dto.ServiceType,
                        Code = dto.ServiceTypeEnum.ToString(),
                        Comment = string.Format(BRAPIKeys.DealerzoneServicePricingComment, dto.Price),
                    };
                    doBaseCollection.Add(vehicleCheckDO);
                }
                return doBaseCollection;
            }
            catch (Exception exception)
            {
                if (exception.Message.Contains(BRAPIKeys.ApiHttpResponseExceptionCode))
                {
                    throw new DataException(exception.Message, exception);
                }
                else
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// The reply is not inspected. A result of true means only that the call did not throw, and
        /// failures arrive as exceptions rather than as false.
        /// </summary>
        public bool Ping()
        {
            var result = this.CurrentElbelioApiClient.Ping();

            return true;
        }
        #endregion

        #region Wholesale
        /// <summary>
        /// The direct cast works only if the client returns an actual List instance; any other
        /// collection type throws InvalidCastException.
        /// </summary>
        public List<DTOWholesalePurchasedVehicle> GetPurchasedVehicles()
        {
            var purchasedVehicles = this.CurrentElbelioApiClient.GetPurchasedVehicles();

            return (List<DTOWholesalePurchasedVehicle>)purchasedVehicles;
        }

        #endregion

        #region Password Reset

        // !!! (Wholesale Guardian permits password reset anonymously)
        public void ResetPasswordRequest(int customerNumber, string username)
        {
            // This client gets no credentials and does not touch the cache or this instance's
            // client, so no login is needed before calling.
            var publicUsMc = new Elbelio.Api.Client.ElbelioAPIClient(
                clientId: GeneralConstants.ClientId_ElbelioDesktop,
                baseUri: ApiLocation
                );

            // Allows a single retry, with backoff bounds of zero to ten seconds and a zero delta.
            // The detection strategy decides which HTTP status codes count as transient.
            var retryStrategy = new ExponentialBackoffRetryStrategy(1, TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(0));
            publicUsMc.SetRetryPolicy(new RetryPolicy<HttpStatusCodeErrorDetectionStrategy>(retryStrategy));

            try
            {
                // The challenge's authentication code and verifier are sent together with the
                // reset request.
                var authChallenge = publicUsMc.CreateAuthChallenge();

                publicUsMc.PasswordResetRequest(
                    new DTOPasswordResetRequest
                    {
                        AuthenticationCode = authChallenge.Auth.AuthenticationCode,
                        CodeVerifier = authChallenge.Verifier,

                        ClientId = GeneralConstants.ClientId_ElbelioDesktop,
                        CustomerNumber = customerNumber,
                        Username = username
                    });
            }
            catch (HttpOperationException ex)
            {
                // This flag is never cleared, so the original exception is rethrown whenever the
                // error body yields no message.
                bool rethrow = true;
                try
                {
                    // The error body is read as a DTOResult, and its EntityDataJson is read again
                    // as the client's DTOError.
                    var apiException = JsonConvert.DeserializeObject<DTOResult>(ex.Response.Content);
                    if (apiException != null)
                    {
                        var apiError = JsonConvert.DeserializeObject<Elbelio.Api.Client.ElbelioAPIClient.DTOError>(apiException.EntityDataJson);
                        // A non-blank server message is thrown as a plain Exception. It is not a
                        // JsonException, so it escapes the empty catch and replaces the HTTP
                        // exception.
                        if (apiError != null && !string.IsNullOrWhiteSpace(apiError.Message))
                            throw new Exception(apiError.Message);
                    }
                }
                catch (JsonException)
                {
                }
                // Reached when the body is not valid JSON, which the empty catch swallows, or when
                // the body carries no usable message. Either way the HTTP exception is rethrown.
                if (rethrow)
                    throw;
            }
        }

        #endregion

        #region MFA

        /// <summary>
        /// Checks a one-time code through an anonymous client. Only support users are handled; any
        /// other caller gets NotImplementedException before a request is made.
        /// </summary>
        public bool VerifyMfaCode(string otp, bool isSupportUser)
        {
            if (!isSupportUser)
                throw new NotImplementedException(BRAPIMessages.VerifyMfaCode_NotSupportUser);

            var publicUsMc = new Elbelio.Api.Client.ElbelioAPIClient(
                clientId: GeneralConstants.ClientId_ElbelioDesktop,
                baseUri: ApiLocation
                );

            var dtoVerifyOtpRequest = new DTOVerifyOtpRequest
            {
                Otp = otp,
                IsSupportUser = isSupportUser,
                ClientId = GeneralConstants.ClientId_ElbelioDesktop,
            };

            // The reply's Value is returned directly, with no error translation around the call.
            var result = publicUsMc.VerifyMfaCode(dtoVerifyOtpRequest).Value;

            return result;
        }

        #endregion

        #region Various
        /// <summary>
        /// Looks up an external lookup by id through BREnvironment and returns it only when it
        /// belongs to the expected collection. If the id is in another collection, the result is
        /// null.
        /// </summary>
        protected DOLookupExternal SelectDOLookupExternal(LookupExternalCollection collection, Guid id)
        {
            var doLookupExternal = this.BREnvironmentInternal.SelectLookupExternal(id);
            if (doLookupExternal != null && doLookupExternal.Collection == collection)
            {
                return doLookupExternal;
            }
            return null;
        }

        /// <summary>
        /// Returns the lookup's Name, or null when no lookup is found in that collection.
        /// </summary>
        protected string SelectDOLookupExternalName(LookupExternalCollection collection, Guid id)
        {
            string result = null;
            var doLookupExternal = this.SelectDOLookupExternal(collection, id);
            if (doLookupExternal != null)
            {
                result = doLookupExternal.Name;
            }
            return result;
        }

        /// <summary>
        /// Prefers the internal lookup name linked to an external lookup through its numeric Code,
        /// and falls back to the external Name. Returns an empty string, not null, when the
        /// external lookup is missing.
        /// </summary>
        protected string SelectDOLookupInternalName(LookupExternalCollection collection, Guid id, LookupInternalCollection lookupInternalCollection)
        {
            var result = string.Empty;
            var doLookupExternal = this.SelectDOLookupExternal(collection, id);
            if (doLookupExternal != null)
            {
                int lookupInternalMember;
                // The internal lookup is tried only when an internal collection is given and Code
                // parses as an int. For example, Code "3" selects the internal item whose Member
                // is 3.
                if (lookupInternalCollection != LookupInternalCollection.None && !string.IsNullOrWhiteSpace(doLookupExternal.Code) && int.TryParse(doLookupExternal.Code, out lookupInternalMember))
                {
                    DOBaseCollection lookupInternalCollectionEDONIX = this.BREnvironmentInternal.SelectLookupInternalCollectionAdmin(lookupInternalCollection);
                    var doLookupInternal = lookupInternalCollectionEDONIX.GetFirstItem<DOLookupInternal>(item => item.Member == lookupInternalMember);
                    if (doLookupInternal != null)
                    {
                        result = doLookupInternal.Name;
                    }
                }
                // A blank internal name, a missing match or an unparseable Code all fall back to
                // the external lookup's Name.
                if (string.IsNullOrWhiteSpace(result))
                {
                    result = doLookupExternal.Name;
                }
            }
            return result;
        }

        /// <summary>
        /// Maps a vehicle to the intelligence DTO, resolving each id to a display name. Names that
        /// cannot be resolved come back null, and fuel type and transmission come back as empty
        /// strings.
        /// </summary>
        private DTOIntelligenceVehicle BuildIntelligenceVehicle(DOVehicle DOVehicle)
        {
            DTOIntelligenceVehicle dTOIntelligenceVehicleDTO = new DTOIntelligenceVehicle();
            dTOIntelligenceVehicleDTO.VehicleYear = DOVehicle.ManuYear;
            dTOIntelligenceVehicleDTO.ManufacturerDisplay =
                this.SelectDOLookupExternalName(LookupExternalCollection.manufacturer, DOVehicle.ManuId);
            dTOIntelligenceVehicleDTO.ModelDescription =
                this.SelectDOLookupExternalName(LookupExternalCollection.model, DOVehicle.ModelId);
            dTOIntelligenceVehicleDTO.VariantDescription =
                this.SelectDOLookupExternalName(LookupExternalCollection.variant, DOVehicle.VariantId);
            dTOIntelligenceVehicleDTO.BodyStyleDisplay =
                this.SelectDOLookupExternalName(LookupExternalCollection.bodyStyle, DOVehicle.BodyStyleId);
            dTOIntelligenceVehicleDTO.FuelTypeDisplay =
                this.SelectDOLookupInternalName(LookupExternalCollection.fuelType, DOVehicle.FuelType1Id, LookupInternalCollection.vehicleFuelTypeWeight);
            dTOIntelligenceVehicleDTO.TransmissionDisplay =
                this.SelectDOLookupInternalName(LookupExternalCollection.transmissionType, DOVehicle.TransmissionId, LookupInternalCollection.vehicleTransmissionType);
            dTOIntelligenceVehicleDTO.EngineSize = Convert.ToDouble(DOVehicle.EngineSize);
            dTOIntelligenceVehicleDTO.RetailPrice = Convert.ToDouble(DOVehicle.RetailPriceAmount);
            dTOIntelligenceVehicleDTO.SpecialPrice = Convert.ToDouble(DOVehicle.Other1PriceAmount);
            dTOIntelligenceVehicleDTO.OdometerReading = DOVehicle.OdoReading;
            dTOIntelligenceVehicleDTO.ExtColourDisplay =
                this.SelectDOLookupExternalName(LookupExternalCollection.exteriorColour, DOVehicle.ExtColor1Id);
            dTOIntelligenceVehicleDTO.IntColourDisplay =
                this.SelectDOLookupExternalName(LookupExternalCollection.interiorColour, DOVehicle.IntColor1Id);
            dTOIntelligenceVehicleDTO.DoorsNum = DOVehicle.DoorNo;
            // Each feature string is split on commas without trimming, so "A/C, Alloys" yields
            // "A/C" and " Alloys". A null feature string throws NullReferenceException here.
            dTOIntelligenceVehicleDTO.ExteriorFeaturesDisplay =
                DOVehicle.ExteriorFeatures.Split(',');
            dTOIntelligenceVehicleDTO.InteriorsFeaturesDisplay =
                DOVehicle.InteriorFeatures.Split(',');
            dTOIntelligenceVehicleDTO.MechanicalFeaturesDisplay =
                DOVehicle.MechanicalFeatures.Split(',');
            return dTOIntelligenceVehicleDTO;
        }

        /// <summary>
        /// Sends the mapped vehicle with default description options and returns the generated text
        /// from EntityData.Result.
        /// </summary>
        public string GenerateVehicleDescription(DOVehicle vehicle)
        {
            var intelligenceVehicle = BuildIntelligenceVehicle(vehicle);
            var result = this.CurrentElbelioApiClient.GenerateVehicleDescription(new DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions
            {
                Entity = intelligenceVehicle,
                Options = new DTOGenerateVehicleDescOptions()
            });
            return result.EntityData.Result;
        }
        #endregion

        #region Security MFA

        /// <summary>
        /// Revokes MFA for a device after a confirming code, sending the MFA type as its enum name.
        /// The two Value reads unwrap the reply to a bool.
        /// </summary>
        public bool RevokeMfa(string deviceId, string confirmationOtp, MfaType mfaType)
        {
            try
            {
                var result = this.CurrentElbelioApiClient.RevokeMfa(
                    deviceId,
                    confirmationOtp,
                    mfaType.ToString()
                    );

                return result.Value.Value;
            }
            catch (HttpOperationException httpException)
            {
                // HTTP failures are turned into the client's own exception type. That call reads
                // CurrentElbelioApiClient again, which re-runs CheckAuthentication first.
                throw this.CurrentElbelioApiClient.HandleHttpOperationException(httpException);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Starts MFA enrolment and copies only the manual entry key and QR code image URL into the
        /// returned DTI.
        /// </summary>
        public DTIMfaSetup SetupMfa(string deviceId, string confirmationOtp, MfaType mfaType)
        {
            try
            {
                var result = this.CurrentElbelioApiClient.SetupMfa(
                    deviceId,
                    confirmationOtp,
                    mfaType.ToString()
                    );

                var dtiSetup = new DTIMfaSetup
                {
                    ManualEntryKey = result.ManualEntryKey,
                    QrCodeSetupImageUrl = result.QrCodeSetupImageUrl,
                };
                return dtiSetup;
            }
            catch (HttpOperationException httpException)
            {
                // As in RevokeMfa, the HTTP failure is converted by the client after
                // CurrentElbelioApiClient is read again.
                throw this.CurrentElbelioApiClient.HandleHttpOperationException(httpException);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Verifies a code for a device through the logged-in client. Its reply is unwrapped the
        /// same way as RevokeMfa's.
        /// </summary>
        public bool VerifyMfa(string deviceId, string code)
        {
            try
            {
                var result = this.CurrentElbelioApiClient.VerifyMfa(
                    deviceId,
                    code
                    );

                return result.Value.Value;
            }
            catch (HttpOperationException httpException)
            {
                throw this.CurrentElbelioApiClient.HandleHttpOperationException(httpException);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks the API to email a one-time code for the device and returns the string it replies
        /// with.
        /// </summary>
        public string RequestEmailOtp(string deviceId)
        {
            try
            {
                var result = this.CurrentElbelioApiClient.RequestEmailOtp(
                    deviceId
                    );

                return result.Value;
            }
            catch (HttpOperationException httpException)
            {
                throw this.CurrentElbelioApiClient.HandleHttpOperationException(httpException);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Verifies an MFA code with the logged-in client, passing the remember-device flag and the
        /// MFA type name.
        /// </summary>
        public bool VerifyMfaCodeAuthenticated(string deviceId, bool rememberDevice, string confirmationOtp, MfaType mfaType)
        {
            try
            {
                var result = this.CurrentElbelioApiClient.VerifyMfaCodeAuthenticated(
                    deviceId,
                    rememberDevice,
                    confirmationOtp,
                    mfaType.ToString()
                    );

                return result.Value.Value;
            }
            catch (HttpOperationException httpException)
            {
                throw this.CurrentElbelioApiClient.HandleHttpOperationException(httpException);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region GetCompanyAutocomplete

        /// <summary>
        /// The client's results are serialized and then deserialized into DTICompany, so fields are
        /// matched by JSON property name. Names that don't match stay at their defaults.
        /// </summary>
        public List<DTICompany> GetCompanyAutocomplete(string companyQuery)
        {
            try
            {
                var results = this.CurrentElbelioApiClient.GetCompanyAutocomplete(companyQuery);
                return JsonConvert.DeserializeObject<List<DTICompany>>(JsonConvert.SerializeObject(results));
            }
            catch (HttpOperationException httpException)
            {
                throw this.CurrentElbelioApiClient.HandleHttpOperationException(httpException);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps one company's details to DTICompany. Physical and postal addresses are filled in
        /// only when the API returns them.
        /// </summary>
        public DTICompany GetCompanyDetails(string companyNo)
        {
            try
            {
                var results = this.CurrentElbelioApiClient.GetCompanyDetails(companyNo);
                // TradingName is filled from the same Name value as Name.
                var company = new DTICompany
                {
                    Name = results.Name,
                    NZBN = results.Nzbn,
                    TradingName = results.Name,
                    EmailAddress = results.EmailAddress,
                    Phone = results.Phone,
                    Website = results.Website,
                    TaxNumber = results.TaxNumber
                };

                // Check Physical Address within results
                if (results.PhysicalAddress != null)
                {
                    // Missing latitude or longitude becomes 0 through GetValueOrDefault before the
                    // narrowing cast to float.
                    company.PhysicalAddress = new DTIAddress
                    {
                        StreetNumber = results.PhysicalAddress.StreetNumber,
                        Street = results.PhysicalAddress.Street,
                        Locality = results.PhysicalAddress.Locality,
                        City = results.PhysicalAddress.City,
                        Region = results.PhysicalAddress.Region,
                        PostCode = results.PhysicalAddress.Postcode,
                        Latitude = (float)results.PhysicalAddress.Lat.GetValueOrDefault(),
                        Longitude = (float)results.PhysicalAddress.Lon.GetValueOrDefault()
                    };
                }

                // Check Postal Address within results
                if (results.PostalAddress != null)
                {
                    // Same mapping as the physical address, including 0 for missing coordinates.
                    company.PostalAddress = new DTIAddress
                    {
                        StreetNumber = results.PostalAddress.StreetNumber,
                        Street = results.PostalAddress.Street,
                        Locality = results.PostalAddress.Locality,
                        City = results.PostalAddress.City,
                        Region = results.PostalAddress.Region,
                        PostCode = results.PostalAddress.Postcode,
                        Latitude = (float)results.PostalAddress.Lat.GetValueOrDefault(),
                        Longitude = (float)results.PostalAddress.Lon.GetValueOrDefault()
                    };
                }

                return company;
            }
            catch (HttpOperationException httpException)
            {
                throw this.CurrentElbelioApiClient.HandleHttpOperationException(httpException);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Address Autocomplete

        /// <summary>
        /// Like the company autocomplete, this maps results to DTIAddress through a JSON round
        /// trip, matching fields by property name.
        /// </summary>
        public List<DTIAddress> GetAddressAutocomplete(string addressQuery)
        {
            try
            {
                var results = this.CurrentElbelioApiClient.GetAddressAutocomplete(addressQuery);

                var list = JsonConvert.DeserializeObject<List<DTIAddress>>(JsonConvert.SerializeObject(results));

                return list;
            }
            catch (HttpOperationException httpException)
            {
                throw this.CurrentElbelioApiClient.HandleHttpOperationException(httpException);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
