using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using DorsaFen.Api.Sdk.v1.DataObjects;
using DorsaFen.Api.Sdk.v1.DataObjects.Account;
using DorsaFen.Api.Sdk.v1.DataObjects.Application;
using DorsaFen.Api.Sdk.v1.DataObjects.Dealbuilder;
using DorsaFen.Api.Sdk.v1.DataObjects.FinApp;
using DorsaFen.Api.Sdk.v1.DataObjects.General;
using static DorsaFen.Api.Sdk.v1.DataObjects.General.Enums;
using DorsaFen.Api.Sdk.v1.DataObjects.Vehicle;

namespace DorsaFen.Api.Sdk.v1
{
    /// <summary>
    /// Typed client over the web service. Each public call maps to one relative route handed to the
    /// base class helpers, and every synchronous method has an asynchronous twin that posts to the
    /// same route.
    /// </summary>
    public class DorsaFenClient : DorsaFenClientInternal
    {
        public DorsaFenClient(string clientId, string clientSecret, string refreshToken) : base(clientId, clientSecret, refreshToken)
        {
            // Clears any proxy inherited from the base class so requests go out without one unless
            // a caller sets Proxy afterwards.
            Proxy = null;
        }

        #region Accounts
        /// <summary>
        /// This allows you to create new Finance Providers on the DorsaFen system.
        /// If you plan on using the LeadCentral module, your account type must be "Leadbase"
        /// You cannot create partner account via this API, any account type must be agreed in advance
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public DTOCommandResult SyncAccount(DTOAccountAdminAccount account) => Post<DTOCommandResult>("Account/SyncAccount", account);

        public DTOCommandResult SyncDealership(DTOAccountAdminDealership dealership) => Post<DTOCommandResult>("Account/SyncDealership", dealership);
        #endregion

        #region Finance Pre-Qualification

        public DTOFinAppPrequalifyResult SubmitPrequalification(DTOFinanceApplication application) => Post<DTOFinAppPrequalifyResult>("FinMan/SubmitPrequalification", application);
        /// <summary>
        /// The code and pass key are URL encoded before being joined into the query string,
        /// so characters such as '&amp;' or '=' in either value do not change the query.
        /// </summary>
        public DTOFinAppResults GetApplicationsByCertificateCode(string codeReference, string passKey) => Get<DTOFinAppResults>("FinMan/GetApplicationsByCertificateCode?code=" + WebUtility.UrlEncode(codeReference) + "&passKey=" + WebUtility.UrlEncode(passKey));


        #endregion
        #region Finance Application

        public DTOFinanceApplicationResult GetApplication(Guid applicationId) => Get<DTOFinanceApplicationResult>($"FinMan/GetApplication/{applicationId}");
        public DTOCommandResult SubmitFinanceApp(DTOFinanceApplication application) => Post<DTOCommandResult>("FinMan/SubmitFinanceApp", application);

        /// <summary>
        /// The query values are URL encoded, as in the other certificate-code lookups.
        /// </summary>
        public DTOFinAppPrequalifyStatus GetPrequalificationStatusByCertificateCode(string code, string passKey) => Get<DTOFinAppPrequalifyStatus>("FinMan/GetPrequalificationStatusByCertificateCode?code=" + WebUtility.UrlEncode(code) + "&passKey=" + WebUtility.UrlEncode(passKey));
        public DTOFinAppPrequalifyResult AttachDealershipToPrequalification(DTOFinAppDealershipPrequalifyAuto dealershipPrequalify) => Post<DTOFinAppPrequalifyResult>("FinMan/AttachDealershipToPrequalification", dealershipPrequalify);
        public DTOFinanceApplicationResult GetLatestPrequalificationByCertificateCode(string code, string passKey) => Get<DTOFinanceApplicationResult>("FinMan/GetLatestPrequalificationByCertificateCode?code=" + WebUtility.UrlEncode(code) + "&passKey=" + WebUtility.UrlEncode(passKey));

        #endregion

        #region Applications
        /// <summary>
        /// Saves a new pre-populated finance application from a dealbuilder integration
        /// This method has no security and is used by dealbuilder presentations to submit the application
        /// </summary>
        /// <param name="application"></param>
        /// <returns></returns>
        public DTOApplicationResult SaveNewApplicationDealbuilder(DTOApplicationPrePop application)
        {
            // This must run before the post, because the anonymous route carries its credentials
            // inside the body rather than through the usual authenticated request.
            application.Auth = AddAnonymousAuth(application.Auth);

            // Goes through the anonymous post helper, unlike SaveNewApplication, which uses the
            // authenticated Post to a different route.
            return PostAnonymous<DTOApplicationResult>("Applications/ApplicationDealbuilder", application);
        }
        public DTOApplicationResult SaveNewApplication(DTOApplicationPrePop application) => Post<DTOApplicationResult>("Applications/Application", application);

        /// <summary>
        /// Returns the caller's auth unchanged only when both ClientId and ClientSecret are
        /// non-blank. A null auth, or a blank or whitespace id or secret, is replaced with a new
        /// request built from this client's own id and secret. The replacement never carries a
        /// RefreshToken, even if the original had one.
        /// </summary>
        private DTOAuthTokenRequest AddAnonymousAuth(DTOAuthTokenRequest auth)
        {
            if (auth == null
                || string.IsNullOrWhiteSpace(auth.ClientId)
                || string.IsNullOrWhiteSpace(auth.ClientSecret))
            {
                auth = new DTOAuthTokenRequest
                {
                    ClientId = ClientId,
                    ClientSecret = ClientSecret
                };

            }
            return auth;
        }



        /// <summary>
        /// Updates the vehicle registration number on the specified application.
        /// </summary>
        /// <param name="applicationId"></param>
        /// <param name="regNo"></param>
        public void UpdateVehicleRegistration(Guid applicationId, string regNo)
        {
            // Only the registration number is sent, so the patch body changes nothing else on the
            // application.
            var dto = new DTOVehicleRegistrationPatch
            {
                RegNo = regNo
            };

            // The DTOApplicationResult returned by the service is discarded, and callers get no
            // result back.
            Patch<DTOApplicationResult>($"Applications/{applicationId}/UpdateVehicleRegistration", dto);
        }

        /// <summary>
        /// For finance applications, attach vehicle registration documents,bank statements or other documents in support of the application.
        /// The document type must be set on the dto to determine where it is stored in the system.
        /// 
        /// IMPORTANT - the document type must be one of the types permitted for the application type. A finance application can have license documents as well as bank statements etc.
        /// A Credit application can have credit app documents but cannot have vehicle finance files like application forms, license docs etc. You can check the types by
        /// examining the "ApplicationDocumentType" on the finance app, credit app or the cash deal, where this list only contains values that are valid for this type of deal.
        /// </summary>
        /// <param name="applicationId"></param>
        /// <param name="document"></param>
        public void AddApplicationDocument(Guid applicationId, DTOApplicationDocument document)
        {
            // The service response is discarded here, so callers learn of a rejected document type
            // only if the helper throws.
            Post<DTOApplicationResult>($"Applications/{applicationId}/AddDocument", document);
        }
        #endregion
        #region MyInsure

        /// <summary>
        /// This will register a contact on behalf of the principal stockist, registering in the identity server database as a fully verified user.
        /// The details returned will include a "TokenRef". Do not try to login the user with a direct passworded login, as this is for internal use only.
        /// 
        /// Method for F&I integration
        /// 
        /// The user will be registered on behalf of the dealer and the login attached to the driver in the insure application specified.
        /// The login will be returned immediately (for testing) but will be sent via email to the driver in live so they can login and securely enter their driver information
        /// and license scan etc.
        /// 
        /// </summary>
        /// <param name="registerInfo"></param>
        /// <returns></returns>
        public DTORegistrationOnBehalfResult RegisterContactOnBehalf(DTORegisterOnBehalf registerInfo) => Post<DTORegistrationOnBehalfResult>("Register/RegisterContactOnBehalf", registerInfo);

        #endregion

        /// <summary>
        /// This method allows you to withdraw an application using one of the supported
        /// reasons from the Get Withdraw Reasons web method
        /// </summary>
        /// <param name="applicationId"></param>
        /// <param name="request"></param>
        public void WithdrawApplication(Guid applicationId, DTOApplicationWithdrawRequest request)
        {
            // The response is not returned to the caller.
            Post<DTOApplicationResult>($"Applications/{applicationId}/Withdraw", request);
        }

        /// <summary>
        /// Gets a list of supported withdraw reasons. This list is also configurable
        /// by external systems to control which reasons they would like to use when withdrawing an application
        /// </summary>
        /// <param name="applicationId"></param>
        public List<DTOWithdrawReason> GetWithdrawReasons(Guid applicationId)
        {
            return Get<List<DTOWithdrawReason>>($"Applications/{applicationId}/WithdrawReasons");
        }

        /// <summary>
        /// This method allows you to get a url to redirect to a provider dealer portal, to continue an application that has been submitted over the API.
        /// This is useful if you would like to continue over API and then move to user input at a later stage.
        /// </summary>
        /// <param name="provider"></param>
        public string GetDealerPortalUrl(VehicleFinanceProviderTypes provider)
        {
            // The enum is written into the query by its name through interpolation, so renaming a
            // member changes the value that is sent.
            return Get<string>($"Applications/DealerPortalUrl?provider={provider}");
        }

        #region Asynchronous Methods

        #region Accounts
        /// <summary>
        /// This allows you to create new Finance Providers on the DorsaFen system.
        /// If you plan on using the LeadCentral module, your account type must be "Leadbase"
        /// You cannot create partner account via this API, any account type must be agreed in advance
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public async Task<DTOCommandResult> SyncAccountAsync(DTOAccountAdminAccount account) => await PostAsync<DTOCommandResult>("Account/SyncAccount", account);
        public async Task<DTOCommandResult> SyncDealershipAsync(DTOAccountAdminDealership dealership) => await PostAsync<DTOCommandResult>("Account/SyncDealership", dealership);
        #endregion

        #region Finance Pre-Qualification

        public async Task<DTOFinAppPrequalifyResult> SubmitPrequalificationAsync(DTOFinanceApplication application) => await PostAsync<DTOFinAppPrequalifyResult>("FinMan/SubmitPrequalification", application);
        /// <summary>
        /// The query values are URL encoded, as in the synchronous version.
        /// </summary>
        public async Task<DTOFinAppResults> GetApplicationsByCertificateCodeAsync(string codeReference, string passKey) => await GetAsync<DTOFinAppResults>("FinMan/GetApplicationsByCertificateCode?code=" + WebUtility.UrlEncode(codeReference) + "&passKey=" + WebUtility.UrlEncode(passKey));


        #endregion

        #region Finance Application

        public async Task<DTOFinanceApplicationResult> GetApplicationAsync(Guid applicationId) => await GetAsync<DTOFinanceApplicationResult>($"FinMan/GetApplication/{applicationId}");

        public async Task<DTOCommandResult> SubmitFinanceAppAsync(DTOFinanceApplication application) => await PostAsync<DTOCommandResult>("FinMan/SubmitFinanceApp", application);
        /// <summary>
        /// The code and pass key go into the query URL encoded.
        /// </summary>
        public async Task<DTOFinAppPrequalifyStatus> GetPrequalificationStatusByCertificateCodeAsync(string code, string passKey) => await GetAsync<DTOFinAppPrequalifyStatus>("FinMan/GetPrequalificationStatusByCertificateCode?code=" + WebUtility.UrlEncode(code) + "&passKey=" + WebUtility.UrlEncode(passKey));
        public async Task<DTOFinAppPrequalifyResult> AttachDealershipToPrequalificationAsync(DTOFinAppDealershipPrequalifyAuto dealershipPrequalify) => await PostAsync<DTOFinAppPrequalifyResult>("FinMan/AttachDealershipToPrequalification", dealershipPrequalify);
        public async Task<DTOFinanceApplicationResult> GetLatestPrequalificationByCertificateCodeAsync(string code, string passKey) => await GetAsync<DTOFinanceApplicationResult>("FinMan/GetLatestPrequalificationByCertificateCode?code=" + WebUtility.UrlEncode(code) + "&passKey=" + WebUtility.UrlEncode(passKey));

        #endregion

        #region Dealerportal

        /// <summary>
        /// Get's the dealbuilder url for the specified external system id and dealer short code
        /// </summary>
        /// <param name="externalSystemId"></param>
        /// <param name="dealershipCode"></param>
        /// <returns></returns>
        public async Task<Uri> GetDealbuilderUrlAsync(string externalSystemId, string dealershipCode) => await GetAsync<Uri>("Account/DealbuilderUrl?externalSystemId=" + WebUtility.UrlEncode(externalSystemId) + "&dealershipCode=" + WebUtility.UrlEncode(dealershipCode));



        #endregion

        #region Applications
        /// <summary>
        /// (Asynchronous method)
        /// Saves a new pre-populated finance application from a dealbuilder integration
        /// This method has no security and is used by dealbuilder presentations to submit the application
        /// </summary>
        /// <param name="application"></param>
        /// <returns></returns>
        public async Task<DTOApplicationResult> SaveNewApplicationDealbuilderAsync(DTOApplicationPrePop application)
        {
            // The anonymous auth is filled in before the post, matching the synchronous path.
            application.Auth = AddAnonymousAuth(application.Auth);

            return await PostAsyncAnonymous<DTOApplicationResult>("Applications/ApplicationDealbuilder", application);
        }

        public async Task<DTOApplicationResult> SaveNewApplicationAsync(DTOApplicationPrePop application) => await PostAsync<DTOApplicationResult>("Applications/Application", application);
        /// <summary>
        /// (Asynchronous method) 
        /// Updates the vehicle registration number on the specified application.
        /// </summary>
        /// <param name="applicationId"></param>
        /// <param name="regNo"></param>
        public async Task UpdateVehicleRegistrationAsync(Guid applicationId, string regNo)
        {
            var dto = new DTOVehicleRegistrationPatch
            {
                RegNo = regNo
            };

            // The patch result is awaited only for completion and is then discarded.
            await PatchAsync<DTOApplicationResult>($"Applications/{applicationId}/UpdateVehicleRegistration", dto);
        }
        /// <summary>
        /// (Asynchronous method) 
        /// For finance applications, attach vehicle registration documents,bank statements or other documents in support of the application.
        /// The document type must be set on the dto to determine where it is stored in the system.
        /// 
        /// IMPORTANT - the document type must be one of the types permitted for the application type. A finance application can have license documents as well as bank statements etc.
        /// A Credit application can have credit app documents but cannot have vehicle finance files like application forms, license docs etc. You can check the types by
        /// examining the "ApplicationDocumentType" on the finance app, credit app or the cash deal, where this list only contains values that are valid for this type of deal.
        /// </summary>
        /// <param name="applicationId"></param>
        /// <param name="document"></param>
        public async Task AddApplicationDocumentAsync(Guid applicationId, DTOApplicationDocument document)
        {
            // The result is discarded, as in the synchronous version.
            await PostAsync<DTOApplicationResult>($"Applications/{applicationId}/AddDocument", document);
        }
        #endregion
        #region MyInsure
        /// <summary>
        /// This will register a contact on behalf of the principal stockist, registering in the identity server database as a fully verified user.
        /// The details returned will include a "TokenRef". Do not try to login the user with a direct passworded login, as this is for internal use only.
        /// 
        /// Method for F&I integration
        /// 
        /// The user will be registered on behalf of the dealer and the login attached to the driver in the insure application specified.
        /// The login will be returned immediately (for testing) but will be sent via email to the driver in live so they can login and securely enter their driver information
        /// and license scan etc.
        /// 
        /// </summary>
        /// <param name="registerInfo"></param>
        /// <returns></returns>
        public async Task<DTORegistrationOnBehalfResult> RegisterContactOnBehalfAsync(DTORegisterOnBehalf registerInfo) => await PostAsync<DTORegistrationOnBehalfResult>("Register/RegisterContactOnBehalf", registerInfo);
        #endregion




        /// <summary>
        /// This method allows you to withdraw an application using one of the supported
        /// reasons from the Get Withdraw Reasons web method
        /// </summary>
        /// <param name="applicationId"></param>
        /// <param name="request"></param>
        public async Task WithdrawApplicationAsync(Guid applicationId, DTOApplicationWithdrawRequest request)
        {
            // Awaited for completion only, and the result is not returned.
            await PostAsync<DTOApplicationResult>($"Applications/{applicationId}/Withdraw", request);
        }

        /// <summary>
        /// Gets a list of supported withdraw reasons. This list is also configurable
        /// by external systems to control which reasons they would like to use when withdrawing an application
        /// </summary>
        /// <param name="applicationId"></param>
        public async Task<List<DTOWithdrawReason>> GetWithdrawReasonsAsync(Guid applicationId)
        {
            return await GetAsync<List<DTOWithdrawReason>>($"Applications/{applicationId}/WithdrawReasons");
        }

        /// <summary>
        /// This method allows you to get a url to redirect to a provider dealer portal, to continue an application that has been submitted over the API.
        /// This is useful if you would like to continue over API and then move to user input at a later stage.
        /// </summary>
        /// <param name="provider"></param>
        public async Task<string> GetDealerPortalUrlAsync(VehicleFinanceProviderTypes provider)
        {
            // The provider enum is formatted by its name, as in the synchronous call.
            return await GetAsync<string>($"Applications/DealerPortalUrl?provider={provider}");
        }

        #endregion
    }
}
