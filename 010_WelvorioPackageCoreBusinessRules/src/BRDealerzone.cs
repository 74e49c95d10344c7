/*
 * Wraps a remote WCF service for a dealer account. It builds transport-secured clients and keeps
 * two of them: one that carries only the API key, for public lookups, and one that also carries a
 * login token, for account calls. Service arrays become lookup collections cached by key. Helper
 * business objects are created lazily and share the current session and connection adapter.
 * Service logs in first through ClientService, using the user's decrypted credentials, and
 * rebuilds itself once the token expires. Each lookup checks the cache first and stores a freshly
 * built result stamped with the data layer's current time, while the year and price lists are
 * generated locally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using GarveRo.Core.Common.Session;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Utilities.Common.Cryptography;
using System.Xml.Serialization;
using Welvorio.Utilities.Common.Text;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using SendGrid.Helpers.Mail;
using System.ServiceModel.Description;
using Photo360.Api.Sdk.v1;
using DOCountry = Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry;
using DOLookupInternal = Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRDealerzone : BRBase
    {
        #region IOL

        #region members
        const string PrimaryEncryptedSecret = "ENCRYPTED_SECRET_PLACEHOLDER_1";
        const string PrimaryClientId = "00000000-0000-0000-0000-000000000001";
        const string SecondaryEncryptedSecret = "ENCRYPTED_SECRET_PLACEHOLDER_2";
        const string SecondaryClientId = "00000000-0000-0000-0000-000000000002";
        const string AdvertisingGoogleDealershipLogoKey = "AdvertisingGoogleDealershipLogo";
        /// <summary>
        /// Kept encrypted in memory and decrypted with ArgsHelper.K each time a client is built, so
        /// the plain key lives only in locals of ClientService and Service.
        /// </summary>
        private static readonly string _WCFAPIKey = baa.bjd.aEW();
        /// <summary>
        /// Each of these seeds goes through GetKey before use as a cache key, one per lookup method
        /// below, so changing a seed makes that method miss its cached entry.
        /// </summary>
        private static readonly string _keyGetCountries = baa.bjd.aEw();
        private static readonly string _keyGetDealershipRegions = baa.bjd.aEX();
        private static readonly string _keyGetRegionsForAdvancedSearch = baa.bjd.aEx();
        private static readonly string _keyGetMakes = baa.bjd.aEy();
        private static readonly string _keyGetBodyStyles = baa.bjd.aEz();
        private static readonly string _keyGetYears = baa.bjd.aea();
        private static readonly string _keyGetPrices = baa.bjd.aeC();
        private static readonly string _keyGetDealerzoneAccount = baa.bjd.aeE();
        private string _dealerzoneRootUrl = baa.bjd.aEU();
        /// <summary>
        /// The address comes from server settings under this name, with the second argument as the
        /// fallback; BuildDealerzoneServiceClient uses it whenever the test flag is false.
        /// </summary>
        private string _dealerzoneUrl = Server.ServerSettings.GetServiceAddress("DealerzoneServiceAddress", baa.bjd.aEu());
        /// <summary>
        /// Used instead of _dealerzoneUrl when BuildDealerzoneServiceClient is asked for the
        /// testing environment.
        /// </summary>
        private string _testDealerzoneUrl = Server.ServerSettings.GetServiceAddress("DealerzoneTestServiceAddress", baa.bjd.aEV());
        private ServiceProvider _carCheckServiceProvider = ServiceProvider.CarcheckProvider;
        private DADealerzone _daObject = null;
        private BREnvironment _breObject = null;
        private BRCompany _brcObject = null;
        private BRVehicle _brvObject = null;
        private BRInterface _briObject = null;
        private BRTrade _brtObject = null;
        private BRAzure _braObject = null;
        /// <summary>
        /// Client without a user token, built once per instance by ClientService and reused for
        /// every unauthenticated call, including the login that feeds Service.
        /// </summary>
        private DealerzoneServiceClient _clientService = null;
        private string _dealershipCode = null;
        /// <summary>
        /// Set only by SetServiceToken from Login_2; its ExpiryDate decides whether Service must
        /// throw away _service and log in again.
        /// </summary>
        private DTOAuthenticationToken _serviceToken = null;
        /// <summary>
        /// Token-carrying client, rebuilt by Service whenever ServiceToken is missing or expired.
        /// </summary>
        private DealerzoneServiceClient _service = null;
        private Photo360Client _photo360Client = null;
        #endregion

        #region properties
        /// <summary>
        /// Built on first access with the base time zone from the general configuration, so reading
        /// this property also creates BREObject if it does not exist yet.
        /// </summary>
        private DADealerzone DAObject
        {
            get
            {
                if (_daObject == null)
                { _daObject = new DADealerzone(this.CurrentUserSession, this.CurrentConnectionAdapter, this.BREObject.SelectConfigGeneral().BaseTimeZoneInfo); }
                return _daObject;
            }
        }
        /// <summary>
        /// Each helper property below follows the same pattern: the object is created once per
        /// instance, and its CacheMode and OperatingMode are set from this object's values only at
        /// creation, never reassigned later.
        /// </summary>
        private BREnvironment BREObject
        {
            get
            {
                if (_breObject == null)
                {
                    _breObject = new BREnvironment(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    _breObject.CacheMode = this.CacheMode;
                    _breObject.OperatingMode = this.OperatingMode;
                }
                return _breObject;
            }
        }
        private BRCompany BRCObject
        {
            get
            {
                if (_brcObject == null)
                {
                    _brcObject = new BRCompany(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    _brcObject.CacheMode = this.CacheMode;
                    _brcObject.OperatingMode = this.OperatingMode;
                }
                return _brcObject;
            }
        }
        private BRVehicle BRVObject
        {
            get
            {
                if (_brvObject == null)
                {
                    _brvObject = new BRVehicle(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    _brvObject.CacheMode = this.CacheMode;
                    _brvObject.OperatingMode = this.OperatingMode;
                }
                return _brvObject;
            }
        }
        private BRInterface BRIObject
        {
            get
            {
                if (_briObject == null)
                {
                    _briObject = new BRInterface(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    _briObject.CacheMode = this.CacheMode;
                    _briObject.OperatingMode = this.OperatingMode;
                }
                return _briObject;
            }
        }
        private BRTrade BRTObject
        {
            get
            {
                if (_brtObject == null)
                {
                    _brtObject = new BRTrade(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    _brtObject.CacheMode = this.CacheMode;
                    _brtObject.OperatingMode = this.OperatingMode;
                }
                return _brtObject;
            }
        }
        private BRAzure BRAObject
        {
            get
            {
                if (_braObject == null)
                {
                    _braObject = new BRAzure(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    _braObject.CacheMode = this.CacheMode;
                    _braObject.OperatingMode = this.OperatingMode;
                }
                return _braObject;
            }
        }
        #endregion

        #region tools
        /// <summary>
        /// Proxy choice comes from the export spec, but only when the session has a non-empty
        /// connection string; otherwise the default proxy stays on. The bool argument goes through
        /// as the second parameter, so true selects the test address.
        /// </summary>
        private DealerzoneServiceClient BuildDealerzoneServiceClient(bool initiateDefaultProxy)
        {
            bool usingDefaultProxy = true;

            if (this.CurrentUserSession.ConnectionString.Length > 0)
            {
                DOExportSpec exportSpec = BRIObject.SelectExportSpec(ExtenSpecKey.DealerzoneExportSpec);

                // The spec flag inverts here: a set "do not use default proxy" flag turns
                // UseDefaultWebProxy off in the binding.
                if (exportSpec.PersistTypeHTTPDoNotUseDefaultProxy)
                {
                    usingDefaultProxy = false;
                }
            }

            return BuildDealerzoneServiceClient(usingDefaultProxy, initiateDefaultProxy);
        }

        /// <summary>
        /// Throws before any binding is built when an authenticated session's general configuration
        /// is in any sandbox mode other than Normal; unauthenticated sessions skip that
        /// configuration read entirely.
        /// </summary>
        private DealerzoneServiceClient BuildDealerzoneServiceClient(bool usingDefaultProxy, bool usingTestingEnvironment)
        {
            if (this.CurrentUserSession.IsAuthenticated)
            {
                DOConfigGeneral generalConfig = this.BREObject.SelectConfigGeneral();

                if (generalConfig.SandboxMode != DataObjects.SandboxMode.Normal)
                {
                    throw new SecurityException("Dealerzone cannot be used while in Sandbox Mode");
                }
            }

            // 31457280 bytes is 30 × 1024 × 1024; the same limit caps the whole message, single
            // string contents and array lengths, so a larger reply fails on receive.
            int maxReceivedMessageSize = 31457280; // 30 MB
            int maxResponseSize = 31457280; // 30 MB

            WSHttpBinding binding = new WSHttpBinding();
            binding.MaxReceivedMessageSize = maxReceivedMessageSize;
            // Transport mode makes the binding use an HTTPS transport element; the Find call
            // further down depends on that element existing and would return null under another
            // security mode.
            binding.Security.Mode = SecurityMode.Transport;
            binding.ReaderQuotas.MaxStringContentLength = maxResponseSize;
            binding.ReaderQuotas.MaxArrayLength = maxResponseSize;
            binding.UseDefaultWebProxy = usingDefaultProxy;
            // Five minutes to send a request before WCF gives up with a timeout.
            binding.SendTimeout = new TimeSpan(0, 5, 0);

            string baseUrl = _dealerzoneUrl;
            if (usingTestingEnvironment) { baseUrl = _testDealerzoneUrl; }

            EndpointAddress endpointAddress = new EndpointAddress(baseUrl);

            // A connection per call: on a kept-alive one Mono's HttpWebRequest may hand the request
            // stream back at once, so WCF asks for the response on the calling (screen) thread; Mono
            // resumes it on that thread's SynchronizationContext, which WCF blocks while it waits.
            CustomBinding callBinding = new CustomBinding(binding);
            // Turned off on the HTTPS element inside a copy of the binding, since WSHttpBinding
            // does not expose keep-alive itself.
            callBinding.Elements.Find<HttpsTransportBindingElement>().KeepAliveEnabled = false;
            DealerzoneServiceClient serviceClient =
            new DealerzoneServiceClient(callBinding, endpointAddress);

            return serviceClient;
        }

        /// <summary>
        /// Created once per instance. The first attempt targets the main address and uses
        /// HelloWorld as a probe. If building or probing throws, the half-built client is aborted
        /// and a second client is built and probed against the test address. An exception from that
        /// second attempt is passed to the caller.
        /// </summary>
        private DealerzoneServiceClient ClientService
        {
            get
            {
                if (_clientService == null)
                {
                    string wcfApiKey = Hashing.Decrypt(_WCFAPIKey, ArgsHelper.K);
                    try
                    {
                        _clientService = BuildDealerzoneServiceClient(false);
                        // The request behavior carries the API key, an empty token because no one
                        // has logged in on this client, and the session's forwarded IP address.
                        _clientService.Endpoint.Behaviors.Add(new DealerzoneApiRequestBehavior(wcfApiKey, String.Empty, this.CurrentUserSession.ForwardedIpAddress));
                        _clientService.HelloWorld();
                    }
                    catch
                    {
                        if (_clientService != null) { _clientService.Abort(); }
                        _clientService = BuildDealerzoneServiceClient(true);
                        _clientService.Endpoint.Behaviors.Add(new DealerzoneApiRequestBehavior(wcfApiKey, String.Empty, this.CurrentUserSession.ForwardedIpAddress));
                        _clientService.HelloWorld();
                    }
                }
                return _clientService;
            }
        }

        /// <summary>
        /// Reads the session owner's stored service username and password and decrypts both with
        /// the session encryption key; any error from the lookup or decryption reaches the caller.
        /// </summary>
        private void InitiateCredentials(out string username, out string password)
        {
            DOContactBase user = this.BRCObject.SelectUser(CurrentUserSession.OwnerId);

            String rawUsername = Hashing.Decrypt(user.DZUsername, this.CurrentUserSession.EncryptionKey);
            String rawPassword = Hashing.Decrypt(user.DZPassword, this.CurrentUserSession.EncryptionKey);

            username = rawUsername;
            password = rawPassword;
        }

        private void InitiateCredentials(out string dealershipCode)
        {
            dealershipCode = DealershipCode;
        }

        /// <summary>
        /// Loaded from the owner company's dealership record on first read and kept for the life of
        /// this instance; a null Reference leaves the field null, so the lookup runs again on the
        /// next read.
        /// </summary>
        private string DealershipCode
        {
            get
            {
                if (_dealershipCode == null)
                {
                    DOContactBase dealership = this.BRCObject.SelectDealership(this.CurrentUserSession.OwnerCompanyId);
                    _dealershipCode = dealership.Reference;
                }
                return _dealershipCode;
            }
        }
        /// <summary>
        /// True only when both decrypted values contain something other than whitespace; this
        /// method decrypts but never contacts the remote service.
        /// </summary>
        public bool HasDealerzoneCredentials()
        {
            bool hasCredenitals = false;

            String username = String.Empty;
            String password = String.Empty;

            this.InitiateCredentials(out username, out password);
            if (!string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(password))
            {
                hasCredenitals = true;
            }

            return hasCredenitals;
        }

        private DTOAuthenticationToken ServiceToken
        {
            get
            {
                return _serviceToken;
            }
        }
        private void SetServiceToken(DTOAuthenticationToken series)
        {
            _serviceToken = series;
        }

        /// <summary>
        /// Each access compares the token expiry with the data layer's current time, both in UTC. A
        /// missing or expired token aborts the old client, so the next block logs in again and
        /// builds a new one.
        /// </summary>
        private DealerzoneServiceClient Service
        {
            get
            {
                if (_service != null)
                {
                    if (this.ServiceToken == null || this.ServiceToken.ExpiryDate.ToUniversalTime() <= this.DAObject.CurrentDateTime.ToUniversalTime())
                    {
                        _service.Abort();
                        _service = null;
                    }
                }
                if (_service == null)
                {
                    // The null check is repeated inside the lock, so when several callers arrive
                    // together with no client, only the first logs in and builds one; the rest
                    // reuse it.
                    lock (cor)
                    {
                        if (_service == null)
                        {
                            string username = String.Empty;
                            string password = String.Empty;
                            this.InitiateCredentials(out username, out password);

                            // The token is fetched through ClientService and stored before any
                            // client is built, because the request behavior below reads
                            // ServiceToken.Token.
                            this.SetServiceToken(ClientService.Login_2(username, password));

                            string wcfApiKey = Hashing.Decrypt(_WCFAPIKey, ArgsHelper.K);
                            // Same main-then-test fallback as ClientService, but here each
                            // client's behavior carries the login token as well as the API key.
                            try
                            {
                                _service = BuildDealerzoneServiceClient(false);
                                _service.Endpoint.Behaviors.Add(new DealerzoneApiRequestBehavior(wcfApiKey, this.ServiceToken.Token, this.CurrentUserSession.ForwardedIpAddress));
                                _service.HelloWorld();
                            }
                            catch
                            {
                                if (_service != null) { _service.Abort(); }
                                _service = BuildDealerzoneServiceClient(true);
                                _service.Endpoint.Behaviors.Add(new DealerzoneApiRequestBehavior(wcfApiKey, this.ServiceToken.Token, this.CurrentUserSession.ForwardedIpAddress));
                                _service.HelloWorld();
                            }
                        }
                    }
                }
                return _service;
            }
        }
        #endregion

        #region constructors/destructors
        public BRDealerzone(UserSessionContextBase userSession)
            : this(userSession, null)
        {}
        public BRDealerzone(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter) { }
        public BRDealerzone(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, DODealerzoneConfig config) : base(userSession, connectionAdapter) { }
        #endregion

        #region methods

        /// <summary>
        /// Goes through ClientService, so it needs no stored user credentials and also triggers the
        /// client's own probe and fallback on first use.
        /// </summary>
        public string HelloWorld()
        { return ClientService.HelloWorld(); }

        /// <summary>
        /// Uses the unauthenticated client. On a cache miss the result starts with a blank entry
        /// (empty Guid, empty name, country id 0), followed by one entry per country in service
        /// order; those entries set only Name and CountryId.
        /// </summary>
        public DOBaseCollection GetCountries()
        {
            string key = GetKey(_keyGetCountries);
            DOBaseCollection collection = DealerzoneCache.GetCollection(key);
            // pull object from cache
            if (collection == null)
            {
                DOCountry[] countries = ClientService.GetCountries();
                collection = new DOBaseCollection();

                DODealerzoneCountry blankLookup = new DODealerzoneCountry();
                blankLookup.Id = Guid.Empty;
                blankLookup.Name = String.Empty;
                blankLookup.CountryId = 0;
                collection.Add(blankLookup);

                for (int i = 0; i < countries.Length; i++)
                {
                    DODealerzoneCountry lookup = new DODealerzoneCountry();
                    lookup.Name = countries[i].CountryName;
                    lookup.CountryId = countries[i].CountryID;
                    collection.Add(lookup);
                }

                // insert object into cache
                DealerzoneCache.SetCollection(key, collection, DAObject.CurrentDateTime);
            }
            return collection;
        }

        /// <summary>
        /// Same shape as GetCountries: fetched without a login, a blank entry with Member 0 first,
        /// then service items carrying display name and Member.
        /// </summary>
        public DOBaseCollection GetDealershipRegions()
        {
            string key = GetKey(_keyGetDealershipRegions);
            DOBaseCollection collection = DealerzoneCache.GetCollection(key);
            // pull object from cache
            if (collection == null)
            {
                DOLookupInternal[] categories = ClientService.GetDealershipRegions();
                collection = new DOBaseCollection();

                DODealerzoneLookupInternal blankLookup = new DODealerzoneLookupInternal();
                blankLookup.Id = Guid.Empty;
                blankLookup.Name = String.Empty;
                blankLookup.Member = 0;
                collection.Add(blankLookup);

                for (int i = 0; i < categories.Length; i++)
                {
                    DODealerzoneLookupInternal lookup = new DODealerzoneLookupInternal();
                    lookup.Name = categories[i].DisplayName;
                    lookup.Member = categories[i].Member;
                    collection.Add(lookup);
                }

                // insert object into cache
                DealerzoneCache.SetCollection(key, collection, DAObject.CurrentDateTime);
            }
            return collection;
        }

        /// <summary>
        /// Needs a login, because it calls Service. No blank entry is added, and each item's Id
        /// comes from GetUniqueIdentifier on its Member.
        /// </summary>
        public DOBaseCollection GetRegionsForAdvancedSearch()
        {
            string key = GetKey(_keyGetRegionsForAdvancedSearch);
            DOBaseCollection collection = DealerzoneCache.GetCollection(key);
            // pull object from cache
            if (collection == null)
            {
                DOLookupInternal[] categories = Service.GetRegionsForAdvancedSearch();
                collection = new DOBaseCollection();

                for (int i = 0; i < categories.Length; i++)
                {
                    DODealerzoneLookupInternal lookup = new DODealerzoneLookupInternal();
                    lookup.Id = GetUniqueIdentifier(categories[i].Member);
                    lookup.Name = categories[i].DisplayName;
                    lookup.Member = categories[i].Member;

                    // Members 0, 1, 2, 1000 and 2000 are marked Standard; every other member keeps
                    // its default display option and gets two leading spaces, so member 1005 named
                    // "X" is listed as "  X".
                    if (lookup.Member == 0 || lookup.Member == 1
                        || lookup.Member == 2 || lookup.Member == 1000
                        || lookup.Member == 2000)
                    { lookup.DisplayOptions = DisplayOptions.Standard; }
                    else
                    { lookup.Name = "  " + lookup.Name; }

                    collection.Add(lookup);
                }

                // insert object into cache
                DealerzoneCache.SetCollection(key, collection, DAObject.CurrentDateTime);
            }
            return collection;
        }

        /// <summary>
        /// Needs a login. The list begins with a blank entry (Guid.Empty, Member 0), followed by
        /// the service's makes with ids from GetUniqueIdentifier(Member).
        /// </summary>
        public DOBaseCollection GetMakes()
        {
            string key = GetKey(_keyGetMakes);
            DOBaseCollection collection = DealerzoneCache.GetCollection(key);
            // pull object from cache
            if (collection == null)
            {
                DOLookupInternal[] categories = Service.GetMakes();
                collection = new DOBaseCollection();

                DODealerzoneLookupInternal blankLookup = new DODealerzoneLookupInternal();
                blankLookup.Id = Guid.Empty;
                blankLookup.Name = baa.bjd.aEZ();
                blankLookup.Member = 0;
                collection.Add(blankLookup);

                for (int i = 0; i < categories.Length; i++)
                {
                    DODealerzoneLookupInternal lookup = new DODealerzoneLookupInternal();
                    lookup.Id = GetUniqueIdentifier(categories[i].Member);
                    lookup.Name = categories[i].DisplayName;
                    lookup.Member = categories[i].Member;
                    collection.Add(lookup);
                }

                // insert object into cache
                DealerzoneCache.SetCollection(key, collection, DAObject.CurrentDateTime);
            }
            return collection;
        }

        /// <summary>
        /// Same shape as GetMakes, with the body-style list from the authenticated service.
        /// </summary>
        public DOBaseCollection GetBodyStyles()
        {
            string key = GetKey(_keyGetBodyStyles);
            DOBaseCollection collection = DealerzoneCache.GetCollection(key);
            // pull object from cache
            if (collection == null)
            {
                DOLookupInternal[] categories = Service.GetBodyStyles();
                collection = new DOBaseCollection();

                DODealerzoneLookupInternal blankLookup = new DODealerzoneLookupInternal();
                blankLookup.Id = Guid.Empty;
                blankLookup.Name = baa.bjd.aeA();
                blankLookup.Member = 0;
                collection.Add(blankLookup);

                for (int i = 0; i < categories.Length; i++)
                {
                    DODealerzoneLookupInternal lookup = new DODealerzoneLookupInternal();
                    lookup.Id = GetUniqueIdentifier(categories[i].Member);
                    lookup.Name = categories[i].DisplayName;
                    lookup.Member = categories[i].Member;
                    collection.Add(lookup);
                }

                // insert object into cache
                DealerzoneCache.SetCollection(key, collection, DAObject.CurrentDateTime);
            }
            return collection;
        }

        /// <summary>
        /// Built locally without a service call. After the blank entry it lists every year from the
        /// current local year down to 2000, then 1998 to 1990 in steps of two (five entries), then
        /// 1980 to 1950 in steps of ten (four entries), then one entry with Member 1900. 1999 never
        /// appears.
        /// </summary>
        public DOBaseCollection GetYears()
        {
            string key = GetKey(_keyGetYears);
            DOBaseCollection collection = DealerzoneCache.GetCollection(key);
            // pull object from cache
            if (collection == null)
            {
                collection = new DOBaseCollection();

                DODealerzoneLookupInternal blankLookup = new DODealerzoneLookupInternal();
                blankLookup.Id = Guid.Empty;
                blankLookup.Name = baa.bjd.aeB();
                blankLookup.Member = 0;
                collection.Add(blankLookup);

                for (int i = DateTime.Today.Year; i >= 2000; i--)
                {
                    DODealerzoneLookupInternal lookup = new DODealerzoneLookupInternal();
                    lookup.Id = GetUniqueIdentifier(i);
                    lookup.Name = i.ToString();
                    lookup.Member = i;
                    collection.Add(lookup);
                }
                for (int i = 1998; i >= 1990; i -= 2)
                {
                    DODealerzoneLookupInternal lookup = new DODealerzoneLookupInternal();
                    lookup.Id = GetUniqueIdentifier(i);
                    lookup.Name = i.ToString();
                    lookup.Member = i;
                    collection.Add(lookup);
                }
                for (int i = 1980; i >= 1950; i -= 10)
                {
                    DODealerzoneLookupInternal lookup = new DODealerzoneLookupInternal();
                    lookup.Id = GetUniqueIdentifier(i);
                    lookup.Name = i.ToString();
                    lookup.Member = i;
                    collection.Add(lookup);
                }
                DODealerzoneLookupInternal pre1950Lookup = new DODealerzoneLookupInternal();
                pre1950Lookup.Id = GetUniqueIdentifier(1900);
                pre1950Lookup.Name = baa.bjd.aeb();
                pre1950Lookup.Member = 1900;
                collection.Add(pre1950Lookup);

                // insert object into cache
                DealerzoneCache.SetCollection(key, collection, DAObject.CurrentDateTime);
            }
            return collection;
        }

        /// <summary>
        /// Built locally. After the blank entry come 2000 to 12000 in steps of 2000 (six entries)
        /// and 15000 to 30000 in steps of 5000 (four entries). The label is formatted with the
        /// value divided by 1000, so 4000 gives 4.
        /// </summary>
        public DOBaseCollection GetPrices()
        {
            string key = GetKey(_keyGetPrices);
            DOBaseCollection collection = DealerzoneCache.GetCollection(key);
            // pull object from cache
            if (collection == null)
            {
                collection = new DOBaseCollection();

                DODealerzoneLookupInternal blankLookup = new DODealerzoneLookupInternal();
                blankLookup.Id = Guid.Empty;
                blankLookup.Name = baa.bjd.aec();
                blankLookup.Member = 0;
                collection.Add(blankLookup);

                for (int i = 2000; i <= 12000; i += 2000)
                {
                    DODealerzoneLookupInternal lookup = new DODealerzoneLookupInternal();
                    lookup.Id = GetUniqueIdentifier(i);
                    lookup.Name = String.Format(baa.bjd.aeD(), i / 1000);
                    lookup.Member = i;
                    collection.Add(lookup);
                }
                for (int i = 15000; i <= 30000; i += 5000)
                {
                    DODealerzoneLookupInternal lookup = new DODealerzoneLookupInternal();
                    lookup.Id = GetUniqueIdentifier(i);
                    lookup.Name = String.Format(baa.bjd.aeD(), i / 1000);
                    lookup.Member = i;
                    collection.Add(lookup);
                }
                // The last entry's Member is Int32.MaxValue, which leaves it open at the top,
                // while its Id is derived from 40000.
                DODealerzoneLookupInternal over30000Lookup = new DODealerzoneLookupInternal();
                over30000Lookup.Id = GetUniqueIdentifier(40000);
                over30000Lookup.Name = baa.bjd.aed();
                over30000Lookup.Member = Int32.MaxValue;
                collection.Add(over30000Lookup);

                // insert object into cache
                DealerzoneCache.SetCollection(key, collection, DAObject.CurrentDateTime);
            }
            return collection;
        }

        /// <summary>
        /// Decrypts the owner's stored credentials and calls Login on the unauthenticated client.
        /// It neither returns nor stores a token; Service gets its own token through Login_2.
        /// </summary>
        public void Login()
        {
            DOContactBase user = this.BRCObject.SelectUser(CurrentUserSession.OwnerId);

            String rawUsername = Hashing.Decrypt(user.DZUsername, this.CurrentUserSession.EncryptionKey);
            String rawPassword = Hashing.Decrypt(user.DZPassword, this.CurrentUserSession.EncryptionKey);

            ClientService.Login(rawUsername, rawPassword);
        }

        /// <summary>
        /// Checks the cache once without the lock and again inside it, so concurrent misses make
        /// only one GetAccountSettings call, and that call logs in through Service if needed. The
        /// built account is cached as a whole.
        /// </summary>
        public DODealerzoneAccount GetDealerzoneAccount()
        {
            string key = GetKey(_keyGetDealerzoneAccount);
            DODealerzoneAccount account = DealerzoneCache.GetObject(key) as DODealerzoneAccount;
            // pull object from cache
            if (account == null)
            {
                lock (cot)
                {
                    account = DealerzoneCache.GetObject(key) as DODealerzoneAccount;
                    if (account == null)
                    {
                        account = new DODealerzoneAccount();
                        DTOAccountSettings accountSettings = Service.GetAccountSettings();

                        account.HasAutoAttendant = accountSettings.HasAutoAttendant;
                        account.HasBigData = accountSettings.HasBigData;
                        account.HasCarCheck = accountSettings.HasCarCheck;
                        account.HasImportGenie = accountSettings.HasImportGenie;
                        account.HasMarketing = accountSettings.HasMarketing;
                        account.CanSendApiEmails = accountSettings.CanSendApiEmails;
                        account.CanSendApiSms = accountSettings.CanSendApiSms;
                        account.HasAdvertising = accountSettings.HasAdvertising;
                        account.HasInsurance = accountSettings.HasInsurance;
                        account.HasTotal360 = accountSettings.HasTotal360;
                        account.LegalName = accountSettings.LegalName;
                        account.TradingName = accountSettings.TradingName;
                        // The FTP username arrives encrypted and is decrypted with the session key
                        // only when non-blank; otherwise the account keeps its default value.
                        if (!string.IsNullOrWhiteSpace(accountSettings.FtpUsername))
                        {
                            account.FtpUsername = Hashing.Decrypt(accountSettings.FtpUsername, this.CurrentUserSession.EncryptionKey);
                        }

                        account.Dealerships = new List<DODealerzoneDealership>();
                        // One dealership per settings entry, added in the order the service
                        // returns them.
                        foreach (var dtoDealershipSettings in accountSettings.DealershipSettings)
                        {
                            // A flag set in DealbuilderExportConfig means that export is disabled
                            // for the dealership. For example, a config with only the PribeLia bit
                            // set gives DealbuilderIsPribeLiaDisabled true and the other three
                            // false.
                            DODealerzoneDealership dealership = new DODealerzoneDealership
                            {
                                Reference = dtoDealershipSettings.DealershipShortCode,

                                AllowTelvaRexBadges = dtoDealershipSettings.AllowTelvaRexBadges,
                                DealbuilderApplicationUrl = dtoDealershipSettings.DealbuilderApplicationUrl,

                                DealbuilderIsPribeLiaDisabled = (dtoDealershipSettings.DealbuilderExportConfig & DealbuilderExportConfig.IsPribeLiaDisabled) > 0,
                                DealbuilderIsAutotraderDisabled = (dtoDealershipSettings.DealbuilderExportConfig & DealbuilderExportConfig.IsAutotraderDisabled) > 0,
                                DealbuilderIsNeedACarDisabled = (dtoDealershipSettings.DealbuilderExportConfig & DealbuilderExportConfig.IsNeedACarDisabled) > 0,
                                DealbuilderIsDealerWebsiteDisabled = (dtoDealershipSettings.DealbuilderExportConfig & DealbuilderExportConfig.IsDealerWebsiteDisabled) > 0,
                            };

                            // When the service sends no telvarex block, TelvaRexInfo is left
                            // unset on the dealership.
                            if (dtoDealershipSettings.TelvaRexInfo != null)
                            {
                                // BadgeUrls is copied into a new List, so later changes to that
                                // list do not touch the service array.
                                dealership.TelvaRexInfo = new DODealerzoneDealership.DTODealerzoneDealershipTelvaRexInfo
                                {
                                    BadgeUrls = dtoDealershipSettings.TelvaRexInfo.BadgeUrls.ToList(),
                                    DealershipCode = dtoDealershipSettings.TelvaRexInfo.DealershipCode,
                                    DealershipPublicId = dtoDealershipSettings.TelvaRexInfo.DealershipPublicId,
                                    IsRatingPublished = dtoDealershipSettings.TelvaRexInfo.IsRatingPublished,
                                    ParentPublicId = dtoDealershipSettings.TelvaRexInfo.ParentPublicId
                                };
                            }

                            account.Dealerships.Add(dealership);
                        }

                        // insert object into cache
                        DealerzoneCache.SetObject(key, account, this.DAObject.CurrentDateTime);
                    }
                }
            }
            return account;
        }
        #endregion

        #endregion
    }
}
