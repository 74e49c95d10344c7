using System;
using System.Linq;
using System.Collections.Generic;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Utilities.Common.Thread;
using Welvorio.Package.Core.BusinessRules.Server;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;
using BrinoTra.Api;
using BrinoTra.Api.Client;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Wraps the internal API client for one user session. Helpers, settings and clients are built
	/// lazily on first use and then reused for the life of this instance. The authenticated client
	/// logs in with the session user's decrypted login and the dealership shortcode.
	/// </summary>
	public class BRBrinoTraAPI : BRBase
	{
	    #region Server Settings

        private static readonly string API_BASE_URL = ServerSettings.GetServiceAddress("BrinoTraApiAddress", "https://dzapi.dealer-services.example/");

        #endregion

        #region Private Members

        private DABrinoTra _daBrinoTraAPI;
		private BREnvironment _env;
		private BRCompany _brCompany;
		private string _dzShortcode;

		private string _brClientId;
		private string _brClientSecret;

		// global client reference
		private BrinoTraAPIClient _internalClient;
		private BrinoTraAPIClient _internalClientAnonymous;

		#endregion

		#region Constructors

		/// <summary>
		/// Only this overload rejects the XAPI OEM interface at construction. With the two-argument
		/// overload, the same rule is enforced when the authenticated client is first built.
		/// </summary>
		public BRBrinoTraAPI(UserSessionContextBase userSession) : this(userSession, null) 
		{
			if (CurrentUserSession.UserInterface == UserInterface.ElbelioXapiOEM)
				throw new MethodAccessException(@"DAElbelioAPI requires a non XAPI OEM 'UserInterface'! Value: " + CurrentUserSession.UserInterface);
		}

		public BRBrinoTraAPI(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter)
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Creating this needs the base time zone, so first access also builds CurrentEnvironment.
		/// </summary>
		private DABrinoTra CurrentDABrinoTraAPI
		{
			get
			{
				if (_daBrinoTraAPI == null)
					_daBrinoTraAPI = new DABrinoTra(CurrentUserSession, CurrentConnectionAdapter, CurrentEnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
				return _daBrinoTraAPI;
			}
		}

		private BREnvironment CurrentEnvironment
		{
			get
			{
				// Cache and operating modes are copied only when the helper is first created.
				// Later changes on this instance are not reapplied.
				if (_env == null)
				{
					_env = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
					_env.CacheMode = CacheMode;
					_env.OperatingMode = OperatingMode;
				}
				return _env;
			}
		}

		private BRCompany CurrentBRCompany
		{
			get
			{
				if (_brCompany == null)
				{
					_brCompany = new BRCompany(CurrentUserSession, CurrentConnectionAdapter);
					_brCompany.CacheMode = CacheMode;
					_brCompany.OperatingMode = OperatingMode;
				}
				return _brCompany;
			}
		}

		public void GetInternalAPIAuthParams(out string dzUsername, out string dzPassword, out string dealershipShortcode)
		{
			GetDzLoginDetails(out dzUsername, out dzPassword);
			dealershipShortcode = CurrentDzShortcode;
		}

		private void GetDzLoginDetails(out string d, out string e)
		{
			var user = CurrentBRCompany.SelectUser(CurrentUserSession.OwnerId);

			// Registration runs only when both the username and the password are blank. If just
			// one is blank, decryption is attempted as is. Decryption below reads this same user
			// object, not a freshly selected one.
			if (string.IsNullOrWhiteSpace(user.DZUsername) && string.IsNullOrWhiteSpace(user.DZPassword))
				CurrentBRCompany.PerformAutomaticDealerzoneRegistration(user);

			// Login details are stored encrypted and decrypted with the session's encryption key.
			var dzUsername = Hashing.Decrypt(user.DZUsername, CurrentUserSession.EncryptionKey);
			var dzPassword = Hashing.Decrypt(user.DZPassword, CurrentUserSession.EncryptionKey);

			d = dzUsername;
			e = dzPassword;

		}

		private string CurrentDzShortcode
		{
			get
			{
				// Cached per instance. A null Reference is looked up again on every access.
				if (_dzShortcode == null)
				{
					var targetOwner = CurrentBRCompany.SelectDealership(CurrentUserSession.OwnerCompanyId);
					_dzShortcode = targetOwner.Reference;
				}
				return _dzShortcode;
			}
		}

		private string CurrentDealerzoneConsumerKey
		{
			get
			{
				// A null setting is read again from ServerSettings on each access.
				if (_brClientId == null)
				{
					_brClientId = ServerSettings.GetDZRestApiConsumerKey();
				}
				return _brClientId;
			}
		}

		private string CurrentDealerzoneConsumerSecret
		{
			get
			{
				if (_brClientSecret == null)
				{
					_brClientSecret = Welvorio.Package.Core.BusinessRules.Server.ServerSettings.GetDZRestApiConsumerSecret();
				}
				return _brClientSecret;
			}
		}

		#endregion

		#region BrinoTra API

		public BrinoTraAPIClient CurrentBrinoTraApiClient
		{
			get
			{
				if (_internalClient == null)
				{
					string dzUsername;
					string dzPassword;
					GetDzLoginDetails(out dzUsername, out dzPassword);

					// The locker is static, so this lock spans every instance in the process. It
					// is keyed by username and consumer key, so instances for the same login take
					// turns loading, checking and saving cached tokens. The username is resolved
					// before the lock because the key needs it.
					using (CurrentLocker.Lock(@"BRBrinoTraAPI.CurrentElbelioAPIClient." + dzUsername + @"." + CurrentDealerzoneConsumerKey))
					{
						// Order matters: build the client and seed it from the token cache, then
						// set the base URI, then check authentication, then write the tokens back
						// so the next instance can reuse them. If any step throws, _internalClient
						// is cleared, so a later access on this instance builds and checks it again.
						try
						{
							EnsureBrinoTraClient(dzUsername, dzPassword);

							_internalClient.BaseUri = new Uri(API_BASE_URL);

							// Ensure the authentication is valid
							_internalClient.CheckAuthentication();

							// Save refresh and token
							SaveDealerzoneCredentials(dzUsername, _internalClient.RefreshToken, _internalClient.AccessToken);
						}
						catch
						{
							_internalClient = null;
							throw;
						}
					}
				}
				return _internalClient;
			}
		}

		/// <summary>
		/// Built from the consumer key and secret only, with no user login, no interface check and
		/// no lock. It is used for calls made without a signed-in user.
		/// </summary>
		public BrinoTraAPIClient CurrentBrinoTraApiClientAnonymous
		{
			get
			{
				if (_internalClientAnonymous == null)
				{
					string clientId = CurrentDealerzoneConsumerKey;
					string clientSecret = CurrentDealerzoneConsumerSecret;
					_internalClientAnonymous = new BrinoTraAPIClient(clientId, clientSecret);
					_internalClientAnonymous.BaseUri = new Uri(API_BASE_URL);
				}

				return _internalClientAnonymous;
			}
		}

		private void EnsureBrinoTraClient(string dzUsername, string dzPassword)
		{
			// This repeats the constructor's rule for instances made through the two-argument
			// overload.
			if (CurrentUserSession.UserInterface == UserInterface.ElbelioXapiOEM) throw new Exception(@"DAElbelioAPI requires a non XAPI OEM 'UserInterface'");

			_internalClient = new BrinoTraAPIClient(CurrentDealerzoneConsumerKey, CurrentDealerzoneConsumerSecret, CurrentDzShortcode, dzUsername, dzPassword);

			string refreshToken;
			BrinoTra.Api.Models.DTOAccessTokenResult accessToken;
			GetSavedDealerzoneCredentials(dzUsername, out refreshToken, out accessToken);
			// Cached tokens are applied only when a refresh token exists. A cached access token
			// without one is ignored, and the client starts from the supplied login.
			if (!string.IsNullOrWhiteSpace(refreshToken))
				_internalClient.SetCredentialsFromCache(refreshToken, accessToken);
		}

		/// <summary>
		/// Reading through the property builds and authenticates the client first if needed.
		/// </summary>
		public void GetInternalApiCredentials(out string refreshToken, out BrinoTra.Api.Models.DTOAccessTokenResult accessToken)
		{
			refreshToken = CurrentBrinoTraApiClient.RefreshToken;
			accessToken = CurrentBrinoTraApiClient.AccessToken;
		}

		private void GetSavedDealerzoneCredentials(string username, out string refreshToken, out BrinoTra.Api.Models.DTOAccessTokenResult accessToken)
		{
			// These defaults are returned when nothing is cached. If the cached object is not a
			// DTOAccessTokenResult, accessToken ends up null.
			refreshToken = string.Empty;
			accessToken = new BrinoTra.Api.Models.DTOAccessTokenResult();

			// This key must match the one built in SaveDealerzoneCredentials, or cached tokens are
			// never found.
			string key = GetKey(@"BRElbeLioAPI.AccessTokens." + username);
			DOLookupExternal dz = (DealerzoneCache.GetObject(key) as DOLookupExternal);
			if (dz != null)
			{
				refreshToken = dz.TemporaryFieldString1;
				accessToken = dz.TemporaryFieldObject1 as BrinoTra.Api.Models.DTOAccessTokenResult;
			}
		}

		/// <summary>
		/// The username is resolved through GetDzLoginDetails, so this can trigger automatic
		/// registration.
		/// </summary>
		public void SetCacheInternalApiCredentials(string refreshToken, BrinoTra.Api.Models.DTOAccessTokenResult accessToken)
		{
			string d;
			string e;
			GetDzLoginDetails(out d, out e);
			SaveDealerzoneCredentials(d, refreshToken, accessToken);
		}

		private void SaveDealerzoneCredentials(string username, string refreshToken, BrinoTra.Api.Models.DTOAccessTokenResult accessToken)
		{
			string key = GetKey(@"BRElbeLioAPI.AccessTokens." + username);

			// The refresh token goes in TemporaryFieldString1 and the access token in
			// TemporaryFieldObject1. GetSavedDealerzoneCredentials reads the same fields.
			DOLookupExternal dz = new DOLookupExternal()
			{
				TemporaryFieldString1 = refreshToken,
				TemporaryFieldObject1 = accessToken
			};

			DealerzoneCache.SetObject(key, dz, CurrentDABrinoTraAPI.CurrentDateTime);
		}

		protected static AsyncLockList CurrentLocker
		{
			get { return _currentLocker; }
		}

		/// <summary>
		/// Static, so one lock list is shared by all instances in the process.
		/// </summary>
		private static readonly AsyncLockList _currentLocker = new AsyncLockList();

		// Begin BrinoTra API methods

		/// <summary>
		/// 	Begins the sending off of a requested Signing Process
		/// </summary>
		/// <param name="signingRequestID">		    Signing Request Guid            </param>
		/// <param name="requestType">		        Signing Request Type            </param>
		public bool QueueSigningRequestSend(Guid signingRequestID, SigningRequestType requestType)
		{
			try
			{
				var commandResult = CurrentBrinoTraApiClient.QueueSigningRequestSend(signingRequestID, (int)requestType);
				return (bool)commandResult.EntityData;
			}
			catch (Exception ex)
			{
				// Messages containing "Bad Request: " are rewrapped as DataException with the
				// original as the inner exception. Everything else is rethrown with its stack
				// intact. The methods below follow the same rule.
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
		}

		/// <summary>
		/// 	Begins the revoking of a confirmed Signing
		/// </summary>
		/// <param name="signingRequestID">		    Signing Request Guid            </param>
		/// <param name="requestType">		        Signing Request Type            </param>
		public bool QueueSigningRequestRevoke(Guid signingRequestID, SigningRequestType requestType)
		{
			try
			{
				var commandResult = CurrentBrinoTraApiClient.QueueSigningRequestRevoke(signingRequestID, (int)requestType);
				return (bool)commandResult.EntityData.Value;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
		}

		/// <summary>
		/// 	Begins the check of a pending Signing.
		/// </summary>
		/// <param name="signingRequestID">		    Signing Request Guid            </param>
		/// <param name="requestType">		        Signing Request Type            </param>
		public bool QueueSigningRequestCheck(Guid signingRequestID, SigningRequestType requestType)
		{
			try
			{
				var commandResult = CurrentBrinoTraApiClient.QueueSigningRequestCheck(signingRequestID, (int)requestType);
				return (bool)commandResult.EntityData;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
		}

		/// <summary>
		/// 	Returns a temporary access token for a document URI
		/// </summary>
		/// <param name="documentURI">		        QuickSign Document URI          </param>
		/// <param name="minutesUntilExpiry">		Minutes until expiry of token   </param>
		public string CreateTemporaryDocumentAccessToken(string documentURI, int minutesUntilExpiry)
		{
			try
			{
                var commandResult = CurrentBrinoTraApiClient.CreateTemporaryAccessToken(documentURI, minutesUntilExpiry);
				return commandResult.EntityData;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
        }

		/// <summary>
		/// 	Returns all of the latest Dealerzone Service pricing
		/// </summary>
		public List<BrinoTra.Api.Models.DTOVehicleCheckPrice> GetDealerzoneServicePricing()
		{
			DOBaseCollection records = new DOBaseCollection();

			try
			{
				var result = CurrentBrinoTraApiClient.GetVehicleCheckPrices();
				return result.EntityData?.ToList();
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
		}

		/// <summary>
		/// 	Gets a collection of Vehicle Checks
		/// </summary>
		/// <param name="pageSize">					The requested result page size          </param>
		/// <param name="pageNumber">				The requested result page number       </param>
		/// <param name="fromDate">					Date to start searching from            </param>
		/// <param name="toDate">					Date to finish searching by             </param>
		/// <param name="plate">					Plate Number                            </param>
		/// <param name="vin">				        VIN Number                              </param>
		/// <param name="includeArchived">			Flag to include archived checks         </param>
		/// <param name="groupTransactions">		Should check transactions be grouped... </param>
		public BrinoTra.Api.Models.DTOVehicleCheckTransactions GetVehicleChecks(int pageSize, int pageNumber, DateTime fromDate, DateTime toDate, string plate, string vin, bool includeArchived, bool groupTransactions)
		{
			try
			{
				// Callers pass 1-based page numbers and the API takes 0-based ones. Page 1 is sent
				// as 0, and a returned PageNumber of 0 is shown as 1. A caller's 0 would be sent
				// as -1.
				pageNumber = pageNumber - 1;
				var commandResult = CurrentBrinoTraApiClient.GetVehicleChecks(pageSize, pageNumber, fromDate, toDate, plate, vin, includeArchived, groupTransactions);
				commandResult.EntityData.PageNumber = commandResult.EntityData.PageNumber + 1;

				return commandResult.EntityData;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
		}

		/// <summary>
		/// 	Gets a collection of Vehicle Checks
		/// </summary>
		/// <param name="plateVin">					Plate or VIN number to search against 	</param>
		public BrinoTra.Api.Models.DTOVehicleCheckVehicle GetVehicleChecksByPlateVin(string plateVin)
		{
			try
			{
				var commandResult = CurrentBrinoTraApiClient.GetVehicleChecksByPlateVin(plateVin);
				return commandResult.EntityData;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
		}

		/// <summary>
		/// 	Gets a collection of Vehicle Check's transactions
		/// </summary>
		/// <param name="reference">		        Unique transaction identifier	        </param>
        public BrinoTra.Api.Models.DTOVehicleCheckTransaction GetVehicleCheck(string reference)
		{
			try
			{
				var commandResult = CurrentBrinoTraApiClient.GetVehicleCheck(reference);
				return commandResult.EntityData;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
		}

		/// <summary>
		/// 	Downloads a single Vehicle Check PDF
		/// </summary>
		/// <param name="reference">		        Unique transaction identifier	        </param>
		public BrinoTra.Api.Models.DTOFileResult GetVehicleCheckPdf(string reference)
		{
			try
			{
				var commandResult = CurrentBrinoTraApiClient.GetVehicleCheckPdf(reference);
				return commandResult.EntityData;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
		}

		/// <summary>
		/// 	Downloads a single Vehicle Check Summary
		/// </summary>
		/// <param name="reference">		        Unique transaction identifier	        </param>
		public BrinoTra.Api.Models.DTOVehicleCheckSummary GetVehicleCheckSummary(string reference)
		{
			try
			{
				var commandResult = CurrentBrinoTraApiClient.GetVehicleCheckSummary(reference);
				return commandResult.EntityData;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
		}

		/// <summary>
		/// 	Gets the vehicle experts security
		/// </summary>
		public List<SecurityRight> GetVXSecurityRights()
		{
			try
			{
				var commandResult = CurrentBrinoTraApiClient.GetAccountSettings();
				var securityRights = new List<SecurityRight>();
				// `!` binds to the nullable flag before `??`, so null stays null and becomes
				// false. Rights are added only when the flag is explicitly false: null or true
				// gives an empty list, and false gives at least VXDealerSeller.
				if (!commandResult.EntityData.HideVehiclesFromWholesaleNetwork ?? false)
				{
					//DLR - Dealer
					securityRights.Add(SecurityRight.VXDealerSeller);

					//If you're a Wholesale Dealership add the Wholesale Buyer right
					foreach (var dealership in commandResult.EntityData.DealershipSettings)
					{
						// The wholesale buyer right is added at most once, for the first
						// dealership flagged true. A null flag counts as false.
						if (dealership.VxIsWholesaleDealership == true)
						{
							securityRights.Add(SecurityRight.VXDealerWholesaleBuyer);
							break;
						}
					}
				}
				return securityRights;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(@"Bad Request: "))
				{
					throw new System.Data.DataException(ex.Message, ex);
				}
				throw;
			}
		}
		/// <summary>
		/// 	Gets the purchased vehicles
		/// </summary>
		public List<BrinoTra.Api.Models.DTOPurchasedVehicle> GetPurchasedVehicles()
		{
			// There is no try block here, so Bad Request errors reach the caller unwrapped.
			var commandResult = CurrentBrinoTraApiClient.GetPurchasedVehicles();
			return commandResult.EntityData?.ToList();
		}

		/// <summary>
		/// 	Verifies a password reset code's HMAC hash
		/// </summary>
		/// <param name="resetCode">		        Password Reset Code	        </param>
		public void VerifyPasswordResetHmacCode(string resetCode)
		{
			// The consumer key and secret are sent in the request body as well as being used to
			// build the anonymous client.
			CurrentBrinoTraApiClientAnonymous.VerifyPasswordResetHmacCode(new BrinoTra.Api.Models.DTOPasswordResetHmacRequest()
			{
				ClientId = CurrentDealerzoneConsumerKey,
				ClientSecret = CurrentDealerzoneConsumerSecret,
				ResetCode = resetCode
			});
		}

        #endregion
    }
}
