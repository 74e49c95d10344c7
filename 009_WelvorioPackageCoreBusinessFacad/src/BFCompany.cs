/*
 * Gives callers one entry point for contact, company, user and app-client records, login and
 * logout, password hashing, security-right and scope checks, multi-factor setup and verification,
 * address and company autocomplete, and contact photos. Every public method forwards to one lazily
 * built BRCompany bound to the constructor's session, so business logic, caching and validation
 * live there. Most methods pass arguments straight through; a few supply fixed values, such as the
 * Login overload that adds Guid.Empty and the shorter SetupMcApiRefreshToken that sends nulls and
 * defaults. Most save methods take the old and new object together.
 */
using Framework = GarveRo;
using System;
using System.Collections.Generic;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using GoogleAuthenticator = Google.Authenticator;
using DTI = Welvorio.Package.Core.DataObjects.DTI;

namespace Welvorio.Package.Core.BusinessFacade
{
  public class BFCompany : Framework.Core.BusinessFacade.BFBase
  {
    #region Private Variables

    /// <summary>
    /// Null until the BRCompany property first runs; afterwards it holds the one rules object used
    /// by every method here.
    /// </summary>
    private BRCompany _brCompany;

    #endregion

    #region Constructors

    public BFCompany(Framework.Core.Common.Session.UserSessionContextBase userSession) : base(userSession)
    {
    }

    #endregion

    #region Private Properties

    /// <summary>
    /// Builds the rules object lazily, so constructing the facade creates nothing until a method is
    /// called; the instance is then reused for all later calls.
    /// </summary>
    private BRCompany BRCompany
    {
      get 
      {
        if (_brCompany == null)
          _brCompany = new BRCompany(CurrentUserSession);
        return _brCompany;
      }
    }

    #endregion

    #region Contact Methods

    public DOContactBase SelectContactBase(Guid id, bool recursive)
    {
      // recursive is passed through as given; how much related data it loads is decided by
      // BRCompany.
      return BRCompany.SelectContactBase(id, recursive);
    }

    public DOBaseCollection SelectContactBases(Guid[] ids, bool recursive)
    {
      // Batch form of SelectContactBase that returns a DOBaseCollection for the whole array of ids
      // in one call.
      return BRCompany.SelectContactBases(ids, recursive);
    }

    public DOBaseCollection SelectContactBases(string emailOrMobile)
    {
      // Looks up by a single string that may hold either an email address or a mobile number;
      // BRCompany decides which it is.
      return BRCompany.SelectContactBases(emailOrMobile);
    }

    public void PopulateContactBaseDeep(DOContactBase contactBase)
    {
      // Returns nothing, so any data it loads reaches the caller only through the contactBase
      // instance passed in.
      BRCompany.PopulateContactBaseDeep(contactBase);
    }

    public void PopulateContacts(DOBaseCollection contacts, ContactData contactData)
    {
      BRCompany.PopulateContacts(contacts, contactData);
    }

    public DOContactExtFin CreateContactExtFin(DOContactBase contactBase)
    {
      // Each Create…Ext method takes the same kind of DOContactBase and returns a differently
      // typed extension object for it.
      return BRCompany.CreateContactExtFin(contactBase);
    }

    public DOContactExtUser CreateContactExtUser(DOContactBase contactBase)
    {
      return BRCompany.CreateContactExtUser(contactBase);
    }

    public DOContactExtDealership CreateContactExtDealership(DOContactBase contactBase)
    {
      return BRCompany.CreateContactExtDealership(contactBase);
    }

    public void SaveContactBase(DOContactBase oldObject, DOContactBase newObject)
    {
      // Takes both the previous and the edited object; SaveCompany, SaveContact, SaveAppClient and
      // SaveAppRefreshToken use the same old/new pair shape.
      BRCompany.SaveContactBase(oldObject, newObject);
    }

    public string ValidateContact(DOContactBase contactBase)
    {
      // Returns a string rather than a flag; what it holds for a valid contact is set by
      // BRCompany.
      return BRCompany.ValidateContact(contactBase);
    }

    #endregion

    #region Company Methods (Multi-Company)

    public DOCompany CreateCompany(ContactType companyType)
    {
      return BRCompany.CreateCompany(companyType);
    }

    public DOBaseCollection SelectDealerships(Guid includeId, bool includeNone)
    {
      // includeId and includeNone are passed through unchanged; the three-argument overload below
      // also takes a caller-chosen noneName.
      return BRCompany.SelectDealerships(includeId, includeNone);
    }

    public DOBaseCollection SelectDealerships(Guid includeId, bool includeNone, string noneName)
    {
      return BRCompany.SelectDealerships(includeId, includeNone, noneName);
    }

    public DOBaseCollection SelectDealershipsAdmin()
    {
      return BRCompany.SelectDealershipsAdmin();
    }

    public DOBaseCollection SelectSuppliers(SalesStatus salesStatus, Guid includeId, bool includeNone)
    {
      return BRCompany.SelectSuppliers(salesStatus, includeId, includeNone);
    }

    public DOBaseCollection SelectSuppliersAsContactExtensionFinance(Guid includeId, bool includeNone)
    {
      return BRCompany.SelectSuppliersAsContactExtensionFinance(includeId, includeNone);
    }

    public DOCompany SelectCompany(Guid id)
    {
      return BRCompany.SelectCompany(id);
    }

    public DOCompany SelectCompany(Guid id, bool recursive)
    {
      return BRCompany.SelectCompany(id, recursive);
    }

    public DOCompany SelectCompany(int version)
    {
      // This overload is keyed by an int version instead of a Guid id; SelectContact comes in the
      // same three shapes.
      return BRCompany.SelectCompany(version);
    }

    public DOBaseCollection SelectCompanies(string emailOrMobile)
    {
      return BRCompany.SelectCompanies(emailOrMobile);
    }

    public DOBaseCollection SelectCompaniesByPhoneOrMobile(string phoneOrMobile, bool cleanPhoneNumber)
    {
      // cleanPhoneNumber is forwarded as given; SelectContactsByPhoneOrMobile also has a
      // one-argument overload that leaves this choice to BRCompany.
      return BRCompany.SelectCompaniesByPhoneOrMobile(phoneOrMobile, cleanPhoneNumber);
    }

    public void SetActiveCompany(DOCompany company, bool active)
    {
      BRCompany.SetActiveCompany(company, active);
    }

    public void SaveCompany(DOCompany oldObject, DOCompany newObject)
    {
      BRCompany.SaveCompany(oldObject, newObject);
    }

    public void DeleteCompany(DOCompany company)
    {
      BRCompany.DeleteCompany(company);
    }

    #endregion

    #region Contact Methods (for Multi-Company)

    public DOContact CreateContact(ContactType contactType)
    {
      return BRCompany.CreateContact(contactType);
    }

    #endregion

    #region User Methods

    public DOContact SelectUser(Guid id)
    {
      return BRCompany.SelectUser(id);
    }

    public DOBaseCollection SelectUsers(Guid includeId, bool includeNone)
    {
      return BRCompany.SelectUsers(includeId, includeNone);
    }

    public DOBaseCollection SelectUsersNoCache(Guid includeId, bool includeNone)
    {
      // Calls a separate rules method from SelectUsers, so the cache is bypassed by choosing this
      // method rather than by passing a flag.
      return BRCompany.SelectUsersNoCache(includeId, includeNone);
    }

    public DOBaseCollection SelectUsers(Guid includeId, string noneName)
    {
      return BRCompany.SelectUsers(includeId, noneName);
    }

    public DOBaseCollection SelectUsersAdmin()
    {
      return BRCompany.SelectUsersAdmin();
    }

    public DOBaseCollection SelectUsersAdmin(bool includeServer)
    {
      // includeServer is forwarded as given; the parameterless overload above leaves its value to
      // BRCompany.
      return BRCompany.SelectUsersAdmin(includeServer);
    }

    #endregion

    #region Contact Methods (for Multi-Contact)

    public DOContact SelectContact(Guid id)
    {
      return BRCompany.SelectContact(id);
    }

    public DOContact SelectContact(Guid id, bool recursive)
    {
      return BRCompany.SelectContact(id, recursive);
    }

    public DOContact SelectContact(int version)
    {
      return BRCompany.SelectContact(version);
    }

    public DOBaseCollection SelectContacts(string emailOrMobile)
    {
      return BRCompany.SelectContacts(emailOrMobile);
    }

    public DOBaseCollection SelectContactsByPhoneOrMobile(string phoneOrMobile)
    {
      return BRCompany.SelectContactsByPhoneOrMobile(phoneOrMobile);
    }

    public DOBaseCollection SelectContactsByPhoneOrMobile(string phoneOrMobile, bool cleanPhoneNumber)
    {
      return BRCompany.SelectContactsByPhoneOrMobile(phoneOrMobile, cleanPhoneNumber);
    }

    public DOBaseCollection SearchContacts(ContactView view, string query, ContactType contactType, ContactType companyType)
    {
      return BRCompany.SearchContacts(view, query, contactType, companyType);
    }

    public DOBaseCollection SearchContacts(ContactView view, string query, ContactType contactType, ContactType companyType, ActiveStatus activeStatus)
    {
      // Identical to the four-argument search except that it adds an ActiveStatus filter.
      return BRCompany.SearchContacts(view, query, contactType, companyType, activeStatus);
    }

    public DOBaseCollection SearchContactsLight(string query, ContactType contactType, ContactClass contactClass, ContactOrderBy contactOrderBy, bool orderByDesc, int pageIndex, int pageSize, bool filterByAccountOwnerId, DateTime dateFrom, DateTime dateTo)
    {
      // Passes all ten arguments in order, including pageIndex, pageSize and the date range, so
      // paging and filtering rules live in BRCompany; the eleven-argument overload adds a
      // SalesStatus filter.
      return BRCompany.SearchContactsLight(query, contactType, contactClass, contactOrderBy, orderByDesc, pageIndex, pageSize, filterByAccountOwnerId, dateFrom, dateTo);
    }

    public DOBaseCollection SearchContactsLight(string query, ContactType contactType, ContactClass contactClass, ContactOrderBy contactOrderBy, bool orderByDesc, int pageIndex, int pageSize, bool filterByAccountOwnerId, DateTime dateFrom, DateTime dateTo, SalesStatus salesStatus)
    {
      return BRCompany.SearchContactsLight(query, contactType, contactClass, contactOrderBy, orderByDesc, pageIndex, pageSize, filterByAccountOwnerId, dateFrom, dateTo, salesStatus);
    }

    public void SetActiveContact(DOContact contact, bool active)
    {
      BRCompany.SetActiveContact(contact, active);
    }

    public void SaveContact(DOContact oldObject, DOContact newObject)
    {
      BRCompany.SaveContact(oldObject, newObject);
    }

    public void DeleteContact(DOContact contact)
    {
      BRCompany.DeleteContact(contact);
    }

    #endregion

    #region AppClient/AppRefreshToken

    public DOAppClient SelectAppClient(Guid appClientId)
    {
      return BRCompany.SelectAppClient(appClientId);
    }

    public DOAppRefreshToken GenerateRefreshToken(DOAppClient appClient, string protectedTicket, string deviceId)
    {
      // The app client, protected ticket and device id are forwarded unchanged to produce a
      // DOAppRefreshToken.
      return BRCompany.GenerateRefreshToken(appClient, protectedTicket, deviceId);
    }

    public DOAppClient CreateAppClient(string applicationName, AuthenticationType applicationType)
    {
      return BRCompany.CreateAppClient(applicationName, applicationType);
    }

    public DOAppClient SaveAppClient(DOAppClient oldObject, DOAppClient newObject)
    {
      // Unlike SaveCompany and SaveContact, this save returns an object, as SaveAppRefreshToken
      // also does.
      return BRCompany.SaveAppClient(oldObject, newObject);
    }

    public DateTime BuildRefreshTokenExpiry(int expirySeconds)
    {
      // expirySeconds is forwarded as an int; the resulting DateTime is computed by BRCompany.
      return BRCompany.BuildRefreshTokenExpiry(expirySeconds);
    }

    public DOAppRefreshToken SelectAppRefreshToken(string tokenReference)
    {
      // Refresh tokens can be looked up either by a string token reference or by the Guid
      // refresh-token id in the overload below.
      return BRCompany.SelectAppRefreshToken(tokenReference);
    }

    public DOAppRefreshToken SelectAppRefreshToken(Guid refreshTokenId)
    {
      return BRCompany.SelectAppRefreshToken(refreshTokenId);
    }

    public DOAppRefreshToken SaveAppRefreshToken(DOAppRefreshToken oldObject, DOAppRefreshToken newObject)
    {
      return BRCompany.SaveAppRefreshToken(oldObject, newObject);
    }
    #endregion

    public void AccessTokenSaveSystemEvent(string username, string domain, string user, string machine, UserInterface userInterface, Guid clientId)
    {
      // Records a system event for an access-token sign-in; it takes the same identity arguments
      // as Login but no password.
      BRCompany.AccessTokenSaveSystemEvent(username, domain, user, machine, userInterface, clientId);
    }

    public void LogoutNonMfaUsers()
    {
      BRCompany.LogoutNonMfaUsers();
    }

    public UserSessionContextBase Login(string username, string password, string domain, string user, string machine, UserInterface userInterface, Guid clientId)
    {
      // Shortest Login form, with credentials and client details only and no device, OTP or MFA
      // arguments.
      return BRCompany.Login(username, password, domain, user, machine, userInterface, clientId);
    }

    public UserSessionContextBase Login(string username, string password, string domain, string user, string machine, UserInterface userInterface,
      Guid clientId, string deviceId, string otp, bool rememberDevice, MfaType mfaType, int customerNumber)
    {
      // Forwards to the BRCompany overload whose last two arguments are customerNumber and a
      // tenant id; Guid.Empty is sent for the tenant id because this overload has no parameter for
      // it. The next overload instead takes its customer number straight after clientId.
      return BRCompany.Login(username, password, domain, user, machine, userInterface, clientId, deviceId, otp, rememberDevice, mfaType, customerNumber, Guid.Empty);
    }

    public UserSessionContextBase Login(string username, string password, string domain, string user, string machine, UserInterface userInterface,
      Guid clientId, int dzCustomerNum, string deviceId, string otp, bool rememberDevice, MfaType mfaType, Guid supportTenantId)
    {
      // Every argument, including supportTenantId, comes from the caller; here the customer number
      // sits after clientId and before deviceId.
      return BRCompany.Login(username, password, domain, user, machine, userInterface, clientId, dzCustomerNum, deviceId, otp, rememberDevice, mfaType, supportTenantId);
    }

    public UserSessionContextBase Logout()
    {
      // Returns a UserSessionContextBase rather than nothing; the session it gives back comes from
      // BRCompany.
      return BRCompany.Logout();
    }

    public string HashPassword(DOContactBase contact, string newPassword, string newPasswordConfirm)
    {
      // Both the new password and its confirmation are forwarded, so any comparison between them
      // happens in BRCompany.
      return BRCompany.HashPassword(contact, newPassword, newPasswordConfirm);
    }

    public void ResetFailedLoginCount()
    {
      BRCompany.ResetFailedLoginCount();
    }

    public bool IsInternalSupportLogin()
    {
      return BRCompany.IsInternalSupportLogin();
    }

    public bool IsInternalIPAddress()
    {
      return BRCompany.IsInternalIPAddress();
    }

    public DOContact GetCurrentUser(bool useCache)
    {
      return BRCompany.GetCurrentUser(false);
    }

    public bool HasSecurityRight(SecurityRight securityRight)
    {
      // The right can be given either as a SecurityRight value or, in the overload below, as a
      // Guid id.
      return BRCompany.HasSecurityRight(securityRight);
    }

    public bool HasSecurityRight(Guid securityRightId)
    {
      return BRCompany.HasSecurityRight(securityRightId);
    }

    public List<DTI.DTIAddress> GetAddressAutocomplete(string addressQuery)
    {
      // The autocomplete and company-details methods return DTI objects rather than data objects.
      return BRCompany.GetAddressAutocomplete(addressQuery);
    }

    public List<DTI.DTICompany> GetCompanyAutocomplete(string companyQuery)
    {
      return BRCompany.GetCompanyAutocomplete(companyQuery);
    }

    public DTI.DTICompany GetCompanyDetails(string companyNo)
    {
      return BRCompany.GetCompanyDetails(companyNo);
    }

    public bool CurrentUserIsSysAdmin()
    {
      return BRCompany.CurrentUserIsSysAdmin();
    }

    public bool SecurityScopeHasDealership(Guid dealershipId)
    {
      return BRCompany.SecurityScopeHasDealership(dealershipId);
    }

    public DOLookupInternal FindSecurityScope(LookupInternalCollection lookupInternalCollection)
    {
      // This overload takes no user; the one below also takes the DOContactBase to check against
      // the same lookup collection.
      return BRCompany.FindSecurityScope(lookupInternalCollection);
    }

    public DOLookupInternal FindSecurityScope(DOContactBase user, LookupInternalCollection lookupInternalCollection)
    {
      return BRCompany.FindSecurityScope(user, lookupInternalCollection);
    }

    public GoogleAuthenticator.SetupCode GenerateMfaSetupCode(string key, string accountName)
    {
      // Returns the Google.Authenticator SetupCode built from the given key and account name.
      return BRCompany.GenerateMfaSetupCode(key, accountName);
    }

    public string GenerateMfaSecret()
    {
      return BRCompany.GenerateMfaSecret();
    }

    public string GetMfaAccountName()
    {
      return BRCompany.GetMfaAccountName();
    }

    public string SendUserDeviceOtpEmail(string deviceId)
    {
      // Returns the string produced by BRCompany; the two-argument overload names the contact
      // explicitly.
      return BRCompany.SendUserDeviceOtpEmail(deviceId);
    }

    public string SendUserDeviceOtpEmail(string deviceId, Guid contactId)
    {
      return BRCompany.SendUserDeviceOtpEmail(deviceId, contactId);
    }

    public bool VerifyUserDeviceOtp(string otp, string deviceId, Guid contactId)
    {
      return BRCompany.VerifyUserDeviceOtp(otp, deviceId, contactId);
    }

    public bool VerifyMfaCode(string code, bool rememberDevice, string deviceId, MfaType mfaType)
    {
      // One overload passes an MfaType and the other passes the DOContact to verify against; both
      // forward rememberDevice and deviceId unchanged.
      return BRCompany.VerifyMfaCode(code, rememberDevice, deviceId, mfaType);
    }

    public bool VerifyMfaCode(string code, bool rememberDevice, string deviceId, DOContact user)
    {
      return BRCompany.VerifyMfaCode(code, rememberDevice, deviceId, user);
    }

    public bool VerifyMfaCodeForSetup(string secretKey, string code, string deviceId, Guid contactId)
    {
      // Sends the caller's secretKey and contactId to a six-argument VerifyMfaCode overload, with
      // both of its boolean arguments fixed to false for every setup check.
      return BRCompany.VerifyMfaCode(secretKey, code, false, false, deviceId, contactId);
    }

    public void SaveMfaSecret(string mfaKey)
    {
      // The rules method is named SaveMfaSecretToContact, and unlike the save methods above it
      // takes only the key, not an old/new pair.
      BRCompany.SaveMfaSecretToContact(mfaKey);
    }

    public bool UserHasMfaSetup(DOContactBase user)
    {
      return BRCompany.UserHasMfaSetup(user);
    }

    public bool UserHasMfaSetup()
    {
      return BRCompany.UserHasMfaSetup();
    }

    public void RevokeMfaForUser()
    {
      // The parameterless MFA overloads leave the choice of user to BRCompany; the DOContactBase
      // overloads name the user.
      BRCompany.RevokeMfaForUser();
    }

    public void RevokeMfaForUser(DOContactBase user)
    {
      BRCompany.RevokeMfaForUser(user);
    }

    public bool MfaRequiredForUser()
    {
      return BRCompany.MfaRequiredForUser();
    }

    public bool MfaRequiredForUser(DOContactBase user)
    {
      return BRCompany.MfaRequiredForUser(user);
    }

    public bool MfaAlwaysOffForUser()
    {
      return BRCompany.MfaAlwaysOffForUser();
    }

    public System.Drawing.Image GetDocumentSignature(DOSale sale)
    {
      // Returns the signature for the given sale as a System.Drawing.Image.
      return BRCompany.GetDocumentSignature(sale);
    }

    public void SetupMcApiRefreshToken(UserSessionContextBase userSession, int customerNumOverride, string username, string password, Guid clientId)
    {
      // Short form of the nine-argument call below: deviceId and otp are sent as null, mfaType as
      // default(MfaType), which is the enum's zero value, and rememberDevice as false.
      BRCompany.SetupMcApiRefreshToken(userSession, customerNumOverride, username, password, clientId, null, null, default(MfaType), false);
    }

    public void SetupMcApiRefreshToken(UserSessionContextBase userSession, int customerNumOverride, string username, string password, Guid clientId, string deviceId, string otp, MfaType mfaType, bool rememberDevice)
    {
      BRCompany.SetupMcApiRefreshToken(userSession, customerNumOverride, username, password, clientId, deviceId, otp, mfaType, rememberDevice);
    }

    public DOCloudDocument UploadContactPhoto(DOContactBase contactBase, string sourceFilePath, byte[] sourceFileBytes)
    {
      // Both a source path and a byte array are forwarded; BRCompany decides which of them it
      // reads.
      return BRCompany.UploadContactPhoto(contactBase, sourceFilePath, sourceFileBytes);
    }

    public void DeleteContactPhoto(DOContactBase contactBase)
    {
      BRCompany.DeleteContactPhoto(contactBase);
    }

    public DOLookupInternal SetupMfaForDevice(string deviceId)
    {
      // Returns a DOLookupInternal for the device; VerifyMfaForDevice takes the same deviceId
      // together with a code.
      return BRCompany.SetupMfaForDevice(deviceId);
    }

    public bool VerifyMfaForDevice(string deviceId, string code)
    {
      return BRCompany.VerifyMfaForDevice(deviceId, code);
    }

  }
}
