using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Google.Authenticator;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The members of BRCompany that the business facade calls: lists and searches, extensions,
	/// app clients and refresh tokens, security scopes and the user's multi-factor set-up.
	/// </summary>
	public partial class BRCompany
	{
		#region Fields

		private const string FilterSearch = "(Name like {0} or PrimaryEmail like {0} or Mobile like {0} or Phone like {0}) and (ContactType & {1}) != 0";
		private const string MfaIssuer = "Welvorio";

		/// <summary>
		/// Email codes sent to a user for a device, keyed by contact and device, until verified.
		/// </summary>
		private static readonly Dictionary<string, string> deviceOtps = new Dictionary<string, string>();

		private BRElbelioAPI _brElbelioAPI;
		private BRAzure _brAzure;

		#endregion

		#region Properties

		private BRElbelioAPI BRElbelioAPI => _brElbelioAPI ?? (_brElbelioAPI = new BRElbelioAPI(CurrentUserSession, CurrentConnectionAdapter));

		private BRAzure BRAzure => _brAzure ?? (_brAzure = new BRAzure(CurrentUserSession, CurrentConnectionAdapter));

		#endregion

		#region Contacts and Companies

		/// <summary>
		/// Loads the extensions of each contact in the collection.
		/// </summary>
		public void PopulateContacts(DOBaseCollection contacts, ContactData contactData)
		{
			foreach (DOContactBase contactBase in contacts)
			{
				PopulateContactBaseDeep(contactBase);
			}
		}

		public DOContactExtFin CreateContactExtFin(DOContactBase contactBase)
		{
			contactBase.ContactExtFin = new DOContactExtFin { ContactId = contactBase.Id };
			return contactBase.ContactExtFin;
		}

		public DOContactExtUser CreateContactExtUser(DOContactBase contactBase)
		{
			contactBase.ContactExtUser = new DOContactExtUser { ContactId = contactBase.Id };
			return contactBase.ContactExtUser;
		}

		public DOContactExtDealership CreateContactExtDealership(DOContactBase contactBase)
		{
			contactBase.ContactExtDealership = new DOContactExtDealership { ContactId = contactBase.Id };
			return contactBase.ContactExtDealership;
		}

		/// <summary>
		/// The problems that stop the contact being saved, one a line; empty when there are none.
		/// </summary>
		public string ValidateContact(DOContactBase contactBase)
		{
			List<string> errors = new List<string>();
			if (string.IsNullOrWhiteSpace(contactBase.Name))
			{
				errors.Add("The name cannot be blank.");
			}
			if (contactBase.ContactType == ContactType.User)
			{
				if (string.IsNullOrWhiteSpace(contactBase.Username))
				{
					errors.Add("The username cannot be blank.");
				}
				else
				{
					DOContact other = (DOContact)DACompany.SelectWhereSingleObject(typeof(DOContact), DOContactBase.FilterUsername, contactBase.Username);
					if (other != null && other.Id != contactBase.Id)
					{
						errors.Add("The username is already in use.");
					}
				}
			}
			return string.Join(Environment.NewLine, errors);
		}

		public DOContact SelectContact(int version)
		{
			return (DOContact)DACompany.SelectWhereSingleObject(typeof(DOContact), DOContactBase.FilterVersion, version);
		}

		public DOCompany SelectCompany(int version)
		{
			return (DOCompany)DACompany.SelectWhereSingleObject(typeof(DOCompany), DOContactBase.FilterVersion, version);
		}

		public DOBaseCollection SelectCompaniesByPhoneOrMobile(string phoneOrMobile, bool cleanPhoneNumber)
		{
			string phone = cleanPhoneNumber ? CleanPhoneNumber(phoneOrMobile) : phoneOrMobile;
			return DACompany.SelectWhere(typeof(DOCompany), DOContactBase.FilterPhoneOrMobileOrDirectDial, phone);
		}

		public void SetActiveContact(DOContact contact, bool active)
		{
			DACompany.SetActive(contact, active, false);
			InvalidateCache();
		}

		public void SetActiveCompany(DOCompany company, bool active)
		{
			DACompany.SetActive(company, active, false);
			InvalidateCache();
		}

		public void DeleteContact(DOContact contact)
		{
			DeleteContactBase(contact);
		}

		public void DeleteCompany(DOCompany company)
		{
			DeleteContactBase(company);
		}

		/// <summary>
		/// Deletes the contact or company with its extensions and relations in one transaction.
		/// </summary>
		private void DeleteContactBase(DOContactBase contactBase)
		{
			bool transaction = DACompany.BeginTransaction();
			try
			{
				PopulateContactBaseDeep(contactBase);
				if (contactBase.ContactExtUser != null)
				{
					DACompany.Delete(contactBase.ContactExtUser);
				}
				if (contactBase.ContactExtDealership != null)
				{
					DACompany.Delete(contactBase.ContactExtDealership);
				}
				if (contactBase.ContactExtFin != null)
				{
					DACompany.Delete(contactBase.ContactExtFin);
				}
				DACompany.Delete(contactBase.ContactRelations);
				DACompany.Delete(contactBase);
				DACompany.CommitTransaction(transaction);
				InvalidateCache();
			}
			catch
			{
				DACompany.RollbackTransaction(transaction);
				throw;
			}
		}

		public DOBaseCollection SearchContacts(ContactView view, string query, ContactType contactType, ContactType companyType)
		{
			return SearchContacts(view, query, contactType, companyType, ActiveStatus.Active);
		}

		/// <summary>
		/// Contacts of contactType and companies of companyType (OrphanedContact: those under no
		/// company) whose name (or, outside the ByName view, email or phone) contains the query, as
		/// the DOContactResult rows that the contact lists and the callers read.
		/// </summary>
		public DOBaseCollection SearchContacts(ContactView view, string query, ContactType contactType, ContactType companyType, ActiveStatus activeStatus)
		{
			int active = activeStatus == ActiveStatus.All ? -1 : activeStatus == ActiveStatus.Active ? 1 : 0;
			string like = "%" + (query ?? string.Empty).Trim() + "%";
			int byName = view == ContactView.ByName ? 1 : 0;
			DOBaseCollection contacts = DACompany.ExecuteProcedureCollection(typeof(DOContactResult), "SearchContacts", byName, like, (int)contactType, active);
			contacts.Add(DACompany.ExecuteProcedureCollection(typeof(DOContactResult), "SearchCompanies", byName, like, (int)companyType, active));
			foreach (DOContactResult contact in contacts)
			{
				contact.AccountOwner = SelectUser(contact.AccountOwnerId);
				contact.PhysicalCity = BREnvironment.SelectLookupExternal(contact.PhysicalCityId);
			}
			return contacts;
		}

		public DOBaseCollection SearchContactsLight(string query, ContactType contactType, ContactClass contactClass, ContactOrderBy contactOrderBy, bool orderByDesc, int pageIndex, int pageSize, bool filterByAccountOwnerId, DateTime dateFrom, DateTime dateTo)
		{
			return SearchContactsLight(query, contactType, contactClass, contactOrderBy, orderByDesc, pageIndex, pageSize, filterByAccountOwnerId, dateFrom, dateTo, SalesStatus.None);
		}

		/// <summary>
		/// One page of the active people (Individual) or companies of the type, newest filters
		/// applied: account owner (the current user), created between the dates (MinValue for
		/// none) and the sales status flags.
		/// </summary>
		public DOBaseCollection SearchContactsLight(string query, ContactType contactType, ContactClass contactClass, ContactOrderBy contactOrderBy, bool orderByDesc, int pageIndex, int pageSize, bool filterByAccountOwnerId, DateTime dateFrom, DateTime dateTo, SalesStatus salesStatus)
		{
			string filter = FilterSearch + " and Active = 1";
			List<object> args = new List<object> { "%" + (query ?? string.Empty).Trim() + "%", (int)contactType };
			if (filterByAccountOwnerId)
			{
				args.Add(CurrentUserSession.OwnerId);
				filter += " and AccountOwnerId = {" + (args.Count - 1) + "}";
			}
			if (dateFrom != DateTime.MinValue)
			{
				args.Add(dateFrom);
				filter += " and CreatedDate >= {" + (args.Count - 1) + "}";
			}
			if (dateTo != DateTime.MinValue)
			{
				args.Add(dateTo);
				filter += " and CreatedDate <= {" + (args.Count - 1) + "}";
			}
			if (salesStatus > SalesStatus.None)
			{
				args.Add((int)salesStatus);
				filter += " and (SalesStatus & {" + (args.Count - 1) + "}) = {" + (args.Count - 1) + "}";
			}
			Type type = contactClass == ContactClass.Individual ? typeof(DOContact) : typeof(DOCompany);
			return DACompany.SelectPage(type, filter, orderByDesc ? "Name desc" : "Name", pageIndex, pageSize, args.ToArray());
		}

		#endregion

		#region Lists

		public DOBaseCollection SelectDealerships(Guid includeId, bool includeNone, string noneName)
		{
			return RenameNone(SelectDealerships(includeId, includeNone), noneName);
		}

		public DOBaseCollection SelectUsers(Guid includeId, string noneName)
		{
			return RenameNone(SelectUsers(includeId, true), noneName);
		}

		/// <summary>
		/// The users read from the database, not from the cache.
		/// </summary>
		public DOBaseCollection SelectUsersNoCache(Guid includeId, bool includeNone)
		{
			CompanyCache.Invalidate(GetKey(KeyUsers));
			return SelectUsers(includeId, includeNone);
		}

		/// <summary>
		/// All users, the server user (GeneralConstants.ServerUserId) only when includeServer.
		/// </summary>
		public DOBaseCollection SelectUsersAdmin(bool includeServer)
		{
			DOBaseCollection users = SelectUsersAdmin();
			if (!includeServer)
			{
				users.Remove(Welvorio.Utilities.Common.Constants.GeneralConstants.ServerUserId);
			}
			return users;
		}

		/// <summary>
		/// The finance extensions of the suppliers that have one.
		/// </summary>
		public DOBaseCollection SelectSuppliersAsContactExtensionFinance(Guid includeId, bool includeNone)
		{
			Guid[] ids = SelectSuppliers(SalesStatus.None, includeId, includeNone).Ids;
			if (ids.Length == 0)
			{
				return new DOBaseCollection();
			}
			return DACompany.SelectWhere(typeof(DOContactExtFin), DOContactExtFin.FilterContacts, ids);
		}

		/// <summary>
		/// Replaces the none entry of the (copied) list by a copy carrying noneName.
		/// </summary>
		private static DOBaseCollection RenameNone(DOBaseCollection list, string noneName)
		{
			DOBase none = list.Get(Guid.Empty);
			if (none != null && noneName != null)
			{
				int index = list.IndexOf(none);
				DOBase copy = none.Copy();
				copy.Name = noneName;
				list.Remove(none);
				list.Insert(index, copy);
			}
			return list;
		}

		#endregion

		#region App Clients and Refresh Tokens

		public DOAppClient SelectAppClient(Guid appClientId)
		{
			return (DOAppClient)DACompany.SelectById(typeof(DOAppClient), appClientId);
		}

		public DOAppClient CreateAppClient(string applicationName, AuthenticationType applicationType)
		{
			DOAppClient appClient = new DOAppClient();
			appClient.Name = applicationName;
			appClient.AuthenticationType = applicationType;
			appClient.ConsumerSecret = Convert.ToBase64String(RandomBytes(32));
			return appClient;
		}

		public DOAppClient SaveAppClient(DOAppClient oldObject, DOAppClient newObject)
		{
			DACompany.Save(oldObject, newObject);
			return newObject;
		}

		public DateTime BuildRefreshTokenExpiry(int expirySeconds)
		{
			return DACompany.CurrentDateTime.AddSeconds(expirySeconds);
		}

		/// <summary>
		/// A new saved token of the current user for the client; only the hash of its reference is
		/// stored, the reference itself is given back in TokenReferenceUnhashed.
		/// </summary>
		public DOAppRefreshToken GenerateRefreshToken(DOAppClient appClient, string protectedTicket, string deviceId)
		{
			DOAppRefreshToken token = new DOAppRefreshToken();
			token.AppClientId = appClient.AppClientId;
			token.ContactId = CurrentUserSession.OwnerId;
			token.IssueDate = DACompany.CurrentDateTime;
			token.ExpiryDate = BuildRefreshTokenExpiry(appClient.AbsoluteRefreshTokenLifetime);
			token.ProtectedTicket = protectedTicket;
			token.DeviceId = deviceId;
			token.TokenReferenceUnhashed = Guid.NewGuid().ToString("N");
			token.Reference = Hashing.ComputeHash(token.TokenReferenceUnhashed);
			return SaveAppRefreshToken(null, token);
		}

		/// <summary>
		/// The unexpired token whose reference hashes to the stored one.
		/// </summary>
		public DOAppRefreshToken SelectAppRefreshToken(string tokenReference)
		{
			return (DOAppRefreshToken)DACompany.SelectWhereSingleObject(typeof(DOAppRefreshToken), DOAppRefreshToken.FilterAppRefreshReference, Hashing.ComputeHash(tokenReference), DACompany.CurrentDateTime);
		}

		public DOAppRefreshToken SelectAppRefreshToken(Guid refreshTokenId)
		{
			return (DOAppRefreshToken)DACompany.SelectById(typeof(DOAppRefreshToken), refreshTokenId);
		}

		public DOAppRefreshToken SaveAppRefreshToken(DOAppRefreshToken oldObject, DOAppRefreshToken newObject)
		{
			DACompany.Save(oldObject, newObject);
			return newObject;
		}

		/// <summary>
		/// Removes the refresh tokens of the users with no MFA secret, so they must sign in again.
		/// </summary>
		public void LogoutNonMfaUsers()
		{
			Guid[] mfaUserIds = DACompany.SelectWhere(typeof(DOContactExtUser), DOContactExtUser.FilterMfaUsers).GetElements<DOContactExtUser, Guid>(e => e.ContactId);
			Guid[] userIds = SelectUsersAdmin().Ids.Where(e => !mfaUserIds.Contains(e)).ToArray();
			if (userIds.Length > 0)
			{
				DACompany.Delete(DACompany.SelectWhere(typeof(DOAppRefreshToken), DOAppRefreshToken.FilterRefreshTokensContactIds, userIds));
			}
		}

		/// <summary>
		/// Clears the failed login count of all users.
		/// </summary>
		public void ResetFailedLoginCount()
		{
			DACompany.ExecuteDataSet(SqlClearFailedLoginCount);
		}

		#endregion

		#region Address and Company Lookups

		public List<DTIAddress> GetAddressAutocomplete(string addressQuery)
		{
			return BRElbelioAPI.GetAddressAutocomplete(addressQuery);
		}

		public List<DTICompany> GetCompanyAutocomplete(string companyQuery)
		{
			return BRElbelioAPI.GetCompanyAutocomplete(companyQuery);
		}

		public DTICompany GetCompanyDetails(string companyNo)
		{
			return BRElbelioAPI.GetCompanyDetails(companyNo);
		}

		#endregion

		#region Security Scopes

		/// <summary>
		/// True when the current user's scopes hold the dealership (system administrators hold all).
		/// </summary>
		public bool SecurityScopeHasDealership(Guid dealershipId)
		{
			DOContact user = GetCurrentUser(true);
			return user != null && (user.IsSysAdmin || user.SecurityScopeIds.Contains(dealershipId));
		}

		public DOLookupInternal FindSecurityScope(LookupInternalCollection lookupInternalCollection)
		{
			return FindSecurityScope(GetCurrentUser(true), lookupInternalCollection);
		}

		/// <summary>
		/// The first entry of the scope collection that the user holds; when none (or no user), the
		/// collection's empty entry (no id, member 0), as its callers read the result's id and member.
		/// </summary>
		public DOLookupInternal FindSecurityScope(DOContactBase user, LookupInternalCollection lookupInternalCollection)
		{
			foreach (DOLookupInternal scope in BREnvironment.SelectLookupInternalCollectionAdmin(lookupInternalCollection))
			{
				if (user != null && user.HasSecurityScope(lookupInternalCollection, scope.LookupInternalId))
				{
					return scope;
				}
			}
			return new DOLookupInternal { LookupInternalId = Guid.Empty, Collection = lookupInternalCollection };
		}

		#endregion

		#region MFA

		public SetupCode GenerateMfaSetupCode(string key, string accountName)
		{
			return new TwoFactorAuthenticator().GenerateSetupCode(MfaIssuer, accountName, key, false);
		}

		/// <summary>
		/// A new random secret for an authenticator app.
		/// </summary>
		public string GenerateMfaSecret()
		{
			return Convert.ToBase64String(RandomBytes(10)).TrimEnd('=').Replace('+', 'A').Replace('/', 'B');
		}

		/// <summary>
		/// The current user's name as the authenticator app shows it, without spaces.
		/// </summary>
		public string GetMfaAccountName()
		{
			DOContact user = GetCurrentUser(true);
			return (user?.Username ?? string.Empty).Replace(" ", string.Empty);
		}

		/// <summary>
		/// Asks the Elbelio API to email the current user a code for the device.
		/// </summary>
		public string SendUserDeviceOtpEmail(string deviceId)
		{
			return BRElbelioAPI.RequestEmailOtp(deviceId);
		}

		/// <summary>
		/// Emails the contact a six digit code for the device; returns the address it went to.
		/// </summary>
		public string SendUserDeviceOtpEmail(string deviceId, Guid contactId)
		{
			DOContact contact = SelectContact(contactId, false);
			if (contact == null || string.IsNullOrEmpty(contact.PrimaryEmail))
			{
				throw new GarveRo.Core.Common.Exceptions.ValidationException("The user has no email address.");
			}
			string otp = (BitConverter.ToUInt32(RandomBytes(4), 0) % 1000000).ToString("D6");
			lock (deviceOtps)
			{
				deviceOtps[GetKey(contactId, deviceId)] = otp;
			}
			BREnvironment.SendEmail(null, contact.PrimaryEmail, null, null, "Your verification code", "Your verification code is " + otp + ".");
			return contact.PrimaryEmail;
		}

		/// <summary>
		/// Checks the emailed code; on a match the device is remembered for the contact.
		/// </summary>
		public bool VerifyUserDeviceOtp(string otp, string deviceId, Guid contactId)
		{
			string key = GetKey(contactId, deviceId);
			lock (deviceOtps)
			{
				string sent;
				if (!deviceOtps.TryGetValue(key, out sent) || sent != otp)
				{
					return false;
				}
				deviceOtps.Remove(key);
			}
			RememberDevice(SelectContact(contactId, true), deviceId);
			return true;
		}

		/// <summary>
		/// Verifies the current user's code through the Elbelio API.
		/// </summary>
		public bool VerifyMfaCode(string code, bool rememberDevice, string deviceId, MfaType mfaType)
		{
			return BRElbelioAPI.VerifyMfaCodeAuthenticated(deviceId, rememberDevice, code, mfaType);
		}

		/// <summary>
		/// Checks the code against the user's stored secret.
		/// </summary>
		public bool VerifyMfaCode(string code, bool rememberDevice, string deviceId, DOContact user)
		{
			PopulateContactBaseDeep(user);
			if (user.ContactExtUser == null || string.IsNullOrEmpty(user.ContactExtUser.MfaSecret))
			{
				return false;
			}
			return VerifyMfaCode(user.ContactExtUser.MfaSecret, code, rememberDevice, false, deviceId, user.Id);
		}

		/// <summary>
		/// Checks the code against the secret given; when it matches and rememberDevice (or
		/// saveSecret) is set, the device (or the secret) is kept on the contact.
		/// </summary>
		public bool VerifyMfaCode(string secretKey, string code, bool rememberDevice, bool saveSecret, string deviceId, Guid contactId)
		{
			if (!new TwoFactorAuthenticator().ValidateTwoFactorPIN(secretKey, code))
			{
				return false;
			}
			if (rememberDevice || saveSecret)
			{
				DOContact contact = SelectContact(contactId, true);
				if (saveSecret)
				{
					SaveMfaSecret(contact, secretKey);
				}
				if (rememberDevice)
				{
					RememberDevice(contact, deviceId);
				}
			}
			return true;
		}

		public void SaveMfaSecretToContact(string mfaKey)
		{
			SaveMfaSecret(GetCurrentUser(false), mfaKey);
		}

		public bool UserHasMfaSetup()
		{
			return UserHasMfaSetup(GetCurrentUser(false));
		}

		public bool UserHasMfaSetup(DOContactBase user)
		{
			if (user.ContactExtUser == null)
			{
				PopulateContactBaseDeep(user);
			}
			return user.ContactExtUser != null && !string.IsNullOrEmpty(user.ContactExtUser.MfaSecret);
		}

		public void RevokeMfaForUser()
		{
			RevokeMfaForUser(GetCurrentUser(false));
		}

		/// <summary>
		/// Clears the user's secret and remembered devices.
		/// </summary>
		public void RevokeMfaForUser(DOContactBase user)
		{
			PopulateContactBaseDeep(user);
			if (user.ContactExtUser == null)
			{
				return;
			}
			DOContactExtUser oldExt = (DOContactExtUser)user.ContactExtUser.Copy();
			user.ContactExtUser.MfaSecret = string.Empty;
			user.ContactExtUser.DeviceCSV = string.Empty;
			DACompany.Save(oldExt, user.ContactExtUser);
		}

		public bool MfaRequiredForUser()
		{
			return MfaRequiredForUser(GetCurrentUser(true));
		}

		/// <summary>
		/// MFA is needed when the user is flagged for it, or when it is required for everyone and
		/// the user is not flagged always off.
		/// </summary>
		public bool MfaRequiredForUser(DOContactBase user)
		{
			if ((user.SecurityFlags & SecurityFlags.MfaRequired) == SecurityFlags.MfaRequired)
			{
				return true;
			}
			return (user.SecurityFlags & SecurityFlags.MfaAlwaysOff) != SecurityFlags.MfaAlwaysOff && BREnvironment.IsMfaRequiredGlobally();
		}

		public bool MfaAlwaysOffForUser()
		{
			DOContact user = GetCurrentUser(true);
			return user != null && (user.SecurityFlags & SecurityFlags.MfaAlwaysOff) == SecurityFlags.MfaAlwaysOff;
		}

		/// <summary>
		/// Starts the MFA set-up of the device with the Elbelio API: CustomField1 holds the manual
		/// entry key and CustomField2 the QR code image address.
		/// </summary>
		public DOLookupInternal SetupMfaForDevice(string deviceId)
		{
			DTIMfaSetup setup = BRElbelioAPI.SetupMfa(deviceId, null, default(MfaType));
			DOLookupInternal result = new DOLookupInternal();
			result.CustomField1 = setup.ManualEntryKey;
			result.CustomField2 = setup.QrCodeSetupImageUrl;
			return result;
		}

		public bool VerifyMfaForDevice(string deviceId, string code)
		{
			return BRElbelioAPI.VerifyMfa(deviceId, code);
		}

		private void SaveMfaSecret(DOContactBase user, string mfaKey)
		{
			PopulateContactBaseDeep(user);
			DOContactExtUser oldExt = (DOContactExtUser)user.ContactExtUser?.Copy();
			DOContactExtUser ext = user.ContactExtUser ?? CreateContactExtUser(user);
			ext.MfaSecret = mfaKey;
			DACompany.Save(oldExt, ext);
		}

		private void RememberDevice(DOContactBase user, string deviceId)
		{
			if (user.ContactExtUser == null || string.IsNullOrEmpty(deviceId) || user.ContactExtUser.HasDeviceToken(deviceId))
			{
				return;
			}
			DOContactExtUser oldExt = (DOContactExtUser)user.ContactExtUser.Copy();
			user.ContactExtUser.AddDeviceToken(deviceId);
			DACompany.Save(oldExt, user.ContactExtUser);
		}

		private static byte[] RandomBytes(int count)
		{
			byte[] bytes = new byte[count];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(bytes);
			}
			return bytes;
		}

		#endregion

		#region Photos and Signatures

		/// <summary>
		/// Stores the photo in the contact's document directory and keeps its address on the contact.
		/// </summary>
		public DOCloudDocument UploadContactPhoto(DOContactBase contactBase, string sourceFilePath, byte[] sourceFileBytes)
		{
			DOCloudDocument document = BRAzure.UploadDocument(BRAzure.GetDirectoryReference(contactBase), Path.GetFileName(sourceFilePath), sourceFileBytes, DocumentCategory.None, "Photo");
			DOContactBase oldObject = (DOContactBase)contactBase.Copy();
			contactBase.PhotoUrl = document.Url;
			DACompany.Save(oldObject, contactBase);
			return document;
		}

		public void DeleteContactPhoto(DOContactBase contactBase)
		{
			DOContactBase oldObject = (DOContactBase)contactBase.Copy();
			contactBase.PhotoUrl = string.Empty;
			DACompany.Save(oldObject, contactBase);
		}

		/// <summary>
		/// The signature image of the sale's salesperson; null when none is stored.
		/// </summary>
		public Image GetDocumentSignature(DOSale sale)
		{
			DOContactExtUser ext = (DOContactExtUser)DACompany.SelectWhereSingleObject(typeof(DOContactExtUser), DOContactExtUser.FilterContact, sale.SalesPersonId);
			return ext?.SignatureImage == null || ext.SignatureImage.Length == 0 ? null : ext.SignatureImageImage;
		}

		#endregion
	}
}
