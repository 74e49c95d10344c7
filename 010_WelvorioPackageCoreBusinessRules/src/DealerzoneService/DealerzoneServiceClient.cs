/*
 * Sends each Dealerzone request over a WCF channel. The constructor passes the caller's binding
 * and endpoint address to ClientBase, and every method then forwards its arguments unchanged to
 * base.Channel and returns the deserialized reply. The first call through Channel opens the
 * channel, calls block until the reply arrives, and communication errors, timeouts and service
 * faults come back as exceptions. Once the channel faults the instance cannot be reused, so
 * callers must Abort it and build a new client. No argument is validated on this side.
 */
namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    
    
    // The WCF client of the Dealerzone service: BRDealerzone builds it with its own binding and
    // endpoint address; it carries the operations the callers use, each sent over the channel.
    public partial class DealerzoneServiceClient : System.ServiceModel.ClientBase<Welvorio.Package.Core.BusinessRules.DealerzoneService.IDealerzoneService> {
        
        /// <summary>
        /// Neither argument is stored here. ClientBase keeps them and builds its channel factory
        /// from them, so binding settings such as timeouts and message size limits apply to every
        /// call made through this instance.
        /// </summary>
        public DealerzoneServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Takes no input, so a reply shows only that the binding and address reach a service that
        /// answers.
        /// </summary>
        public string HelloWorld() {
            return base.Channel.HelloWorld();
        }

        /// <summary>
        /// Credentials travel inside the message, so whether they are protected depends on the
        /// binding's security mode, not on this method.
        /// </summary>
        public string Login(string userName, string password) {
            return base.Channel.Login(userName, password);
        }

        /// <summary>
        /// Same inputs as Login, but the reply is deserialized into a DTOAuthenticationToken
        /// instead of a plain string.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOAuthenticationToken Login_2(string userName, string password) {
            return base.Channel.Login_2(userName, password);
        }

        /// <summary>
        /// The returned Guid is read from the service reply and passed through unchanged.
        /// </summary>
        public System.Guid RegisterDealerzoneAccount(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAccount account) {
            return base.Channel.RegisterDealerzoneAccount(account);
        }

        /// <summary>
        /// No arguments: the DOAccount is built wholly from the service reply, as is the DOUser of
        /// CreateUser below.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAccount CreateDealerzoneAccount() {
            return base.Channel.CreateDealerzoneAccount();
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser CreateUser() {
            return base.Channel.CreateUser();
        }

        /// <summary>
        /// user and accountApiKey are sent as two separate message parts. The int result is the
        /// service's answer, passed through unchanged.
        /// </summary>
        public int SaveUser(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser user, System.Guid accountApiKey) {
            return base.Channel.SaveUser(user, accountApiKey);
        }

        /// <summary>
        /// The returned DOUser is a new object deserialized from the reply, not the instance passed
        /// in. Any change the service made shows up only on the returned object.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser UpdateUser(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser user, System.Guid accountApiKey) {
            return base.Channel.UpdateUser(user, accountApiKey);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry[] GetCountries() {
            return base.Channel.GetCountries();
        }

        /// <summary>
        /// GetDealershipRegions, GetMakes, GetBodyStyles and GetRegionsForAdvancedSearch all return
        /// DOLookupInternal arrays built from the reply, each from its own service operation.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] GetDealershipRegions() {
            return base.Channel.GetDealershipRegions();
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] GetMakes() {
            return base.Channel.GetMakes();
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] GetBodyStyles() {
            return base.Channel.GetBodyStyles();
        }

        /// <summary>
        /// rowsCount is an out parameter filled from the reply together with the returned array.
        /// Seventeen inputs follow it positionally, and several share a type (the int ranges, the
        /// decimal prices), so swapping two in a caller still compiles; callers must keep this
        /// exact order.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicle[] GetVehicles(out int rowsCount, bool includeInactive, int pageSize, int pageNumber, Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleSortType sortType, string searchString, int region, int bodyStyle, int manufacturer, decimal priceFrom, decimal priceTo, int yearFrom, int yearTo, Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleAdvancedSearchRegionType regionType, System.DateTime createdDate, int odometerFrom, int odometerTo, Welvorio.Package.Core.BusinessRules.DealerzoneService.SearchOperator searchOperator) {
            return base.Channel.GetVehicles(out rowsCount, includeInactive, pageSize, pageNumber, sortType, searchString, region, bodyStyle, manufacturer, priceFrom, priceTo, yearFrom, yearTo, regionType, createdDate, odometerFrom, odometerTo, searchOperator);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] GetRegionsForAdvancedSearch() {
            return base.Channel.GetRegionsForAdvancedSearch();
        }

        /// <summary>
        /// Generating and downloading a report are separate calls. This one takes the vehicle
        /// string plus provider, service type, result format and dealership code, while
        /// DownloadVehicleCheckReport3 needs only a reference and a format.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport GenerateVehicleCheckReport3(string plateVin, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceProvider provider, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceType serviceType, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat resultType, string dealershipShortCode) {
            return base.Channel.GenerateVehicleCheckReport3(plateVin, provider, serviceType, resultType, dealershipShortCode);
        }

        /// <summary>
        /// Only the provider is sent; the price list comes back as an array of
        /// DTOVehicleCheckPrice.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOVehicleCheckPrice[] GetVehicleCheckPrices(Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceProvider provider) {
            return base.Channel.GetVehicleCheckPrices(provider);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport DownloadVehicleCheckReport3(string reference, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat resultType) {
            return base.Channel.DownloadVehicleCheckReport3(reference, resultType);
        }

        /// <summary>
        /// CheckExistingVehicleCheckReport and the Mr13C form below share one signature and return
        /// type, and differ only in the service operation they invoke.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOVehicleCheckReport CheckExistingVehicleCheckReport(string plateVin) {
            return base.Channel.CheckExistingVehicleCheckReport(plateVin);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOVehicleCheckReport CheckExistingVehicleCheckReportMr13C(string plateVin) {
            return base.Channel.CheckExistingVehicleCheckReportMr13C(plateVin);
        }

        /// <summary>
        /// The username and password are sent as plain parameters alongside customerNumber, so
        /// their protection rests on the binding.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMc3AccountData GetMc3AccountData(int customerNumber, string username, string password) {
            return base.Channel.GetMc3AccountData(customerNumber, username, password);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicleCheckBasic GetBasicVehicleData(string plateVin) {
            return base.Channel.GetBasicVehicleData(plateVin);
        }

        /// <summary>
        /// Returns nothing, so a normal return is the only signal the caller gets.
        /// </summary>
        public void CarcheckTrainingComplete(string userName) {
            base.Channel.CarcheckTrainingComplete(userName);
        }

        /// <summary>
        /// The four CreateStorageAccount calls take no input and each return a string from a
        /// different service operation. Nothing here interprets that string.
        /// </summary>
        public string CreateStorageAccount() {
            return base.Channel.CreateStorageAccount();
        }

        public string CreateStorageAccountPublic() {
            return base.Channel.CreateStorageAccountPublic();
        }

        public string CreateStorageAccountMarketing() {
            return base.Channel.CreateStorageAccountMarketing();
        }

        public string CreateStorageAccountSignature() {
            return base.Channel.CreateStorageAccountSignature();
        }

        /// <summary>
        /// minutesUntilExpiry is passed as given. Zero, negative or very large values are not
        /// checked here, so any limit is the service's.
        /// </summary>
        public string CreateStorageAccountBlobSharedAccessSignature(string blobReference, int minutesUntilExpiry) {
            return base.Channel.CreateStorageAccountBlobSharedAccessSignature(blobReference, minutesUntilExpiry);
        }

        /// <summary>
        /// Same shape as the call above but invokes the public-blob operation. minutesUntilExpiry
        /// is likewise unchecked.
        /// </summary>
        public string CreateStorageAccountPublicBlobSharedAccessSignature(string blobReference, int minutesUntilExpiry) {
            return base.Channel.CreateStorageAccountPublicBlobSharedAccessSignature(blobReference, minutesUntilExpiry);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] GetMr13cReversalTypes() {
            return base.Channel.GetMr13cReversalTypes();
        }

        /// <summary>
        /// The reversal type is an enum sent with the report reference and a free-text description.
        /// The result is a DTOReport like the other report calls.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport PerformMr13cReversal(string mr13cReportReference, Welvorio.Package.Core.BusinessRules.DealerzoneService.CarCheckMr13cReversalTypes reversalType, string reversalDescription) {
            return base.Channel.PerformMr13cReversal(mr13cReportReference, reversalType, reversalDescription);
        }

        /// <summary>
        /// The order is serialized and sent, but the caller's object is not updated, because the
        /// method returns nothing to copy back.
        /// </summary>
        public void SaveProductOrder(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            base.Channel.SaveProductOrder(order);
        }

        /// <summary>
        /// Only the product type is sent, so each call yields a new DOProductOrder deserialized
        /// from the reply.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder CreateProductOrder(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProviderProductOrderTypes productType) {
            return base.Channel.CreateProductOrder(productType);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteRequestResult ProductOrderQuoteGet(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderQuoteGet(order);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteConfirmationResult ProductOrderQuoteConfirm(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderQuoteConfirm(order);
        }

        /// <summary>
        /// The Batch forms take an array of orders yet return a single result object, so one result
        /// covers every order sent.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteConfirmationResult ProductOrderQuoteConfirmBatch(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder[] order) {
            return base.Channel.ProductOrderQuoteConfirmBatch(order);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderPolicyResult ProductOrderPolicyConfirm(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderPolicyConfirm(order);
        }

        /// <summary>
        /// Like ProductOrderQuoteConfirmBatch, one policy result comes back for the whole array.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderPolicyResult ProductOrderPolicyConfirmBatch(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder[] order) {
            return base.Channel.ProductOrderPolicyConfirmBatch(order);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderLookupWrapper ProductOrderGetProductLookups(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderGetProductLookups(order);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAddOnQuestion[] ProductOrderGetProductAddOnQuestions(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderGetProductAddOnQuestions(order);
        }

        /// <summary>
        /// The bool comes straight from the service; no local check of make, model or variant is
        /// made.
        /// </summary>
        public bool ProductOrderValidateMakeModelVariant(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderValidateMakeModelVariant(order);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAuthorizedProduct[] ProductOrderGetAuthorizedProducts(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderProvider provider, string dealershipShortCode) {
            return base.Channel.ProductOrderGetAuthorizedProducts(provider, dealershipShortCode);
        }

        /// <summary>
        /// _V2 has the same signature as the first form but calls a separate operation. _V3 below
        /// adds the sales person's first and last names as two more strings.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAuthorizedProduct[] ProductOrderGetAuthorizedProducts_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderProvider provider, string dealershipShortCode) {
            return base.Channel.ProductOrderGetAuthorizedProducts_V2(provider, dealershipShortCode);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAuthorizedProduct[] ProductOrderGetAuthorizedProducts_V3(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderProvider provider, string dealershipShortCode, string salesPersonFirstName, string salesPersonLastName) {
            return base.Channel.ProductOrderGetAuthorizedProducts_V3(provider, dealershipShortCode, salesPersonFirstName, salesPersonLastName);
        }

        /// <summary>
        /// Unlike the forms above, this takes a whole order instead of a provider and dealership
        /// code.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAuthorizedProduct[] ProductOrderGetAuthorizedProductsByVehicle(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderGetAuthorizedProductsByVehicle(order);
        }

        /// <summary>
        /// Both the order and the options request travel in one message, and the selections come
        /// back as one result object.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsResult ProductOrderGetProductOrderSelections(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order, Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsRequest optionsRequest) {
            return base.Channel.ProductOrderGetProductOrderSelections(order, optionsRequest);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderDirectDebitOptions ProductOrderGetAvailableDirectDebitOptions(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderGetAvailableDirectDebitOptions(order);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCampaign[] GetCampaigns() {
            return base.Channel.GetCampaigns();
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAzureBlobResource[] GetMarketingResources() {
            return base.Channel.GetMarketingResources();
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOAccountSettings GetAccountSettings() {
            return base.Channel.GetAccountSettings();
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMarketingPrice[] GetMarketingPrices() {
            return base.Channel.GetMarketingPrices();
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport GenerateMarketingVehicleCheck(string plateVin, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat resultType) {
            return base.Channel.GenerateMarketingVehicleCheck(plateVin, resultType);
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAzureBlobResource[] GetAdvertisingResources() {
            return base.Channel.GetAdvertisingResources();
        }

        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealershipAdvertSetting[] GetAdvertisingSettings() {
            return base.Channel.GetAdvertisingSettings();
        }

        /// <summary>
        /// Nine inputs are sent positionally. to, cc, bcc and replyTo are single strings, so any
        /// split into several addresses is up to the service. Attachments travel inside the
        /// message, so their size counts against the binding's message limits.
        /// </summary>
        public void SendEmail(string to, string cc, string bcc, string replyTo, string subject, string body, bool isHtmlBody, string fromFriendlyName, Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFile2[] attachments) {
            base.Channel.SendEmail(to, cc, bcc, replyTo, subject, body, isHtmlBody, fromFriendlyName, attachments);
        }

        /// <summary>
        /// The vehicleId Guid and the metaData array are sent alongside the message text. The
        /// method returns nothing.
        /// </summary>
        public void SendSms(Welvorio.Package.Core.BusinessRules.DealerzoneService.SmsMessageType messageType, string mobileNumber, string dealershipReplyToEmailAddress, string smsMessage, System.Guid vehicleId, Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMetaData[] metaData) {
            base.Channel.SendSms(messageType, mobileNumber, dealershipReplyToEmailAddress, smsMessage, vehicleId, metaData);
        }

        public string RegisterTotal360ElbelioAccount() {
            return base.Channel.RegisterTotal360ElbelioAccount();
        }

        /// <summary>
        /// Returns the statement as a single string for the given product type and dealership code.
        /// </summary>
        public string ProductOrderGetResponsibleLendingDisclosureStatement(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProviderProductOrderTypes productType, string dealershipShortCode) {
            return base.Channel.ProductOrderGetResponsibleLendingDisclosureStatement(productType, dealershipShortCode);
        }

        public string[] ProductOrderGetProductExclusions(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order) {
            return base.Channel.ProductOrderGetProductExclusions(order);
        }

        /// <summary>
        /// The DateTime is serialized with its Kind as it stands; no time zone conversion is made
        /// here.
        /// </summary>
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMr13cTransaction[] GetMr13CTransactions(Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceProvider provider, System.DateTime date, string dealershipShortCode) {
            return base.Channel.GetMr13CTransactions(provider, date, dealershipShortCode);
        }

        /// <summary>
        /// Returns nothing. Like the other void calls, completing without an exception is the only
        /// outcome the caller sees.
        /// </summary>
        public void LodgeVehicleBackgroundCheck(string plateVin) {
            base.Channel.LodgeVehicleBackgroundCheck(plateVin);
        }

        public string RegisterDorsaFenElbelioContact() {
            return base.Channel.RegisterDorsaFenElbelioContact();
        }
    }
}
