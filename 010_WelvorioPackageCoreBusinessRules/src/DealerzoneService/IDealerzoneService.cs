namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DealerzoneService.IDealerzoneService")]
    public interface IDealerzoneService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/HelloWorld", ReplyAction="http://tempuri.org/IDealerzoneService/HelloWorldResponse")]
        string HelloWorld();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/TestApiKey", ReplyAction="http://tempuri.org/IDealerzoneService/TestApiKeyResponse")]
        string TestApiKey();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/RegionDummy", ReplyAction="http://tempuri.org/IDealerzoneService/RegionDummyResponse")]
        void RegionDummy(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleRegions region);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/Login", ReplyAction="http://tempuri.org/IDealerzoneService/LoginResponse")]
        string Login(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/Login_2", ReplyAction="http://tempuri.org/IDealerzoneService/Login_2Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOAuthenticationToken Login_2(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/LoginLimited", ReplyAction="http://tempuri.org/IDealerzoneService/LoginLimitedResponse")]
        string LoginLimited(string userName, string passwordHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/LoginLimited_2", ReplyAction="http://tempuri.org/IDealerzoneService/LoginLimited_2Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOAuthenticationToken LoginLimited_2(string userName, string passwordHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/RegisterDealerzoneAccount", ReplyAction="http://tempuri.org/IDealerzoneService/RegisterDealerzoneAccountResponse")]
        System.Guid RegisterDealerzoneAccount(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAccount account);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateDealerzoneAccount", ReplyAction="http://tempuri.org/IDealerzoneService/CreateDealerzoneAccountResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAccount CreateDealerzoneAccount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateUser", ReplyAction="http://tempuri.org/IDealerzoneService/CreateUserResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser CreateUser();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/SaveUser", ReplyAction="http://tempuri.org/IDealerzoneService/SaveUserResponse")]
        int SaveUser(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser user, System.Guid accountApiKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/UpdateUser", ReplyAction="http://tempuri.org/IDealerzoneService/UpdateUserResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser UpdateUser(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser user, System.Guid accountApiKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetCountries", ReplyAction="http://tempuri.org/IDealerzoneService/GetCountriesResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry[] GetCountries();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetDealershipRegions", ReplyAction="http://tempuri.org/IDealerzoneService/GetDealershipRegionsResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] GetDealershipRegions();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetMakes", ReplyAction="http://tempuri.org/IDealerzoneService/GetMakesResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] GetMakes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetBodyStyles", ReplyAction="http://tempuri.org/IDealerzoneService/GetBodyStylesResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] GetBodyStyles();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetVehicles", ReplyAction="http://tempuri.org/IDealerzoneService/GetVehiclesResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicle[] GetVehicles(out int rowsCount, bool includeInactive, int pageSize, int pageNumber, Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleSortType sortType, string searchString, int region, int bodyStyle, int manufacturer, decimal priceFrom, decimal priceTo, int yearFrom, int yearTo, Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleAdvancedSearchRegionType regionType, System.DateTime createdDate, int odometerFrom, int odometerTo, Welvorio.Package.Core.BusinessRules.DealerzoneService.SearchOperator searchOperator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetRegionsForAdvancedSearch", ReplyAction="http://tempuri.org/IDealerzoneService/GetRegionsForAdvancedSearchResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] GetRegionsForAdvancedSearch();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GenerateVehicleCheckReport", ReplyAction="http://tempuri.org/IDealerzoneService/GenerateVehicleCheckReportResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport GenerateVehicleCheckReport(string plateVin, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceProvider provider, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceType serviceType, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat resultType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GenerateVehicleCheckReport2", ReplyAction="http://tempuri.org/IDealerzoneService/GenerateVehicleCheckReport2Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport GenerateVehicleCheckReport2(string plateVin, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceProvider provider, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceType serviceType, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat resultType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GenerateVehicleCheckReport3", ReplyAction="http://tempuri.org/IDealerzoneService/GenerateVehicleCheckReport3Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport GenerateVehicleCheckReport3(string plateVin, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceProvider provider, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceType serviceType, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat resultType, string dealershipShortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetVehicleCheckPrices", ReplyAction="http://tempuri.org/IDealerzoneService/GetVehicleCheckPricesResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOVehicleCheckPrice[] GetVehicleCheckPrices(Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceProvider provider);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/DownloadVehicleCheckReport", ReplyAction="http://tempuri.org/IDealerzoneService/DownloadVehicleCheckReportResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[][]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(int[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTime[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAzureBlobResource[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAzureBlobResource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleRegions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.StateObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleSortType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleAdvancedSearchRegionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.SearchOperator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceProvider))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.Mr13cResultType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.OpportunityOrigin))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.Gender))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.Salutation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.CarCheckMr13cReversalTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderCustomerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.PopulatedValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.FinanceTermPeriodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderNoClaimsBonusTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderExportStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderSecurityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.EmploymentTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderJointCoverType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMviCoverType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMviPaymentMethod))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMviPaymentType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMviMciAnswers[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMviMciAnswers))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderPaymentTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.AttachmentFileType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderProvider))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProviderProductOrderTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleDriveSystem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleEngineConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleEngineUnitSize))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleEngineType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleFuelType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.OdometerReadingUnit))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.POVehicleOriginType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderVehicleOvernightParkingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderVehiclePurpose))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleTransmissionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleTurboType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderDocumentType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderAdditionalQuestionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderPricingTermTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMakePopulationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMbiValidationPopulationLevel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.MarketingImagesColorTheme))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.CampaignTimePeriodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.EqualityOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.CampaignParamPropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.PropertyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.CampaignTemplateType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.CampaignListDateType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.RecurringPeriodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.TimePrepositionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.SaleType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.SaleStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.CustomerMarketingFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.BlobMetaType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.MarketingFilter_OpportunityStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.MarketingFilter_OpportunityOrigin))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DealbuilderExportConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.AdvertMediumFlags))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.AdvertFacebookCaptionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.AdvertFacebookSlideType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.SmsMessageType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.AutoResEmailFollowUpType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.FacebookPostType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.UrlShortnerService))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.PribeLiaProductType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.PribeLiaProductBillingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOAuthenticationToken))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupExternal))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAccount))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAccount[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealership[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealership))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealershipAdvertSetting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealershipAdvertSetting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAdvertFbSlideConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAdvertGoogleConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOTelvaRexSasToken[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOTelvaRexSasToken))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUserBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicle[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicle))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicleImage[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicleImage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicleCheckBasic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOVehicleCheckPrice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOVehicleCheckPrice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOVehicleCheckReport))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMc3AccountData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOOpportunityActivity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.OpportunityActivityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOContact))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.ApplicationDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.AddressDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.EmploymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.EmploymentDetail.EmployerDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.IncomeDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.AssetOther))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.AssetProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.AssetVehicle))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.ExpenseDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.LoanRepaymentDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication.ContactDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOTradeIn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOVehicle))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOCustomer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOCampaignConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOAccountSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTODealershipSettings[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTODealershipSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMarketingPrice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMarketingPrice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFile2[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFile2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMetaData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMetaData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFacebookPagePost))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFacebookPagePostAttachment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFacebookPagePostAttachment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMr13cTransaction[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMr13cTransaction))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOSasToken))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOTelvaRexDealerTokenRequest[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOTelvaRexDealerTokenRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.SamInvoice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.SamInvoiceLine[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.SamInvoiceLine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTODealershipTelvaRexInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTODealershipTelvaRexInfo.DTOTelvaRexAward[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTODealershipTelvaRexInfo.DTOTelvaRexAward))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOPribeLiaPricing))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderDirectDebit))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderDriver[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderDriver))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderInsuredParty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderInterestedParty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsResult_MBI))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMVI))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderLookupWrapper))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderLookupMci))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderLookupBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuestionAnswer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuestionAnswer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderLookupMvi))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderNominee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAttachment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAttachment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderStateFlags))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProtectaValidaton))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteRequestResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteResultBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuotePolicyReferral))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteProductBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteCci))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuotePriceBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteGap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteLpi))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteMbi))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuotePriceMbi))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteMvi))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteMviProduct[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteMviProduct))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteMviProductOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteMviExcess))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuotePriceMvi))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuotePpi))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteConfirmationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteConfirmationResultMvi))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderPolicyResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderPolicyResult.DOProductOrderPolicyDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderPolicyResult.DOProductOrderPolicyDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAddOnQuestion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAddOnQuestion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAuthorizedProduct[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAuthorizedProduct))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOptionDetail[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOptionDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_CCI[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_CCI))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_CCI_Pricing[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_CCI_Pricing))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderPricingPercent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_GAP))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_LPI[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_LPI))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderLpiBenefit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderLpiBenefit))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_MBI[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_MBI))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOptionExcessPricing[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOptionExcessPricing))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_Simple))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_PPI[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_PPI))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_PPI_Pricing[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_PPI_Pricing))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderVariant[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderVariant))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsRequest_Mbi))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderDirectDebitOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderDirectDebitOptions.DTOProductOrderDirectDebitDate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderDirectDebitOptions.DTOProductOrderDirectDebitDate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCampaign[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCampaign))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCampaignParam[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCampaignParam))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCampaignProgram))]
        object DownloadVehicleCheckReport(string reference, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat resultType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/DownloadVehicleCheckReport2", ReplyAction="http://tempuri.org/IDealerzoneService/DownloadVehicleCheckReport2Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport DownloadVehicleCheckReport2(string reference, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat resultType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/DownloadVehicleCheckReport3", ReplyAction="http://tempuri.org/IDealerzoneService/DownloadVehicleCheckReport3Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport DownloadVehicleCheckReport3(string reference, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat resultType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CheckExistingVehicleCheckReport", ReplyAction="http://tempuri.org/IDealerzoneService/CheckExistingVehicleCheckReportResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOVehicleCheckReport CheckExistingVehicleCheckReport(string plateVin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CheckExistingVehicleCheckReportMr13C", ReplyAction="http://tempuri.org/IDealerzoneService/CheckExistingVehicleCheckReportMr13CResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOVehicleCheckReport CheckExistingVehicleCheckReportMr13C(string plateVin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetMc3ConnectionEncypted", ReplyAction="http://tempuri.org/IDealerzoneService/GetMc3ConnectionEncyptedResponse")]
        string GetMc3ConnectionEncypted(int customerNumber, string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetMc3AccountData", ReplyAction="http://tempuri.org/IDealerzoneService/GetMc3AccountDataResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMc3AccountData GetMc3AccountData(int customerNumber, string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetMc3AccountData_2", ReplyAction="http://tempuri.org/IDealerzoneService/GetMc3AccountData_2Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMc3AccountData GetMc3AccountData_2(System.Guid accountKey, string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetBasicVehicleData", ReplyAction="http://tempuri.org/IDealerzoneService/GetBasicVehicleDataResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicleCheckBasic GetBasicVehicleData(string plateVin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/LoggedInUser", ReplyAction="http://tempuri.org/IDealerzoneService/LoggedInUserResponse")]
        string LoggedInUser();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CarcheckTrainingComplete", ReplyAction="http://tempuri.org/IDealerzoneService/CarcheckTrainingCompleteResponse")]
        void CarcheckTrainingComplete(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/SubmitOpportunityActivity", ReplyAction="http://tempuri.org/IDealerzoneService/SubmitOpportunityActivityResponse")]
        void SubmitOpportunityActivity(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOOpportunityActivity opportunity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateFinanceApplication", ReplyAction="http://tempuri.org/IDealerzoneService/CreateFinanceApplicationResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFinanceApplication CreateFinanceApplication();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/AddUpdateCustomer", ReplyAction="http://tempuri.org/IDealerzoneService/AddUpdateCustomerResponse")]
        void AddUpdateCustomer(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOCustomer customer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateStorageAccount", ReplyAction="http://tempuri.org/IDealerzoneService/CreateStorageAccountResponse")]
        string CreateStorageAccount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateStorageAccountPublic", ReplyAction="http://tempuri.org/IDealerzoneService/CreateStorageAccountPublicResponse")]
        string CreateStorageAccountPublic();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateStorageAccountWeb", ReplyAction="http://tempuri.org/IDealerzoneService/CreateStorageAccountWebResponse")]
        string CreateStorageAccountWeb(string suffix);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateStorageAccountWebPrivate", ReplyAction="http://tempuri.org/IDealerzoneService/CreateStorageAccountWebPrivateResponse")]
        string CreateStorageAccountWebPrivate(string suffix);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateStorageAccountMarketing", ReplyAction="http://tempuri.org/IDealerzoneService/CreateStorageAccountMarketingResponse")]
        string CreateStorageAccountMarketing();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateStorageAccountSignature", ReplyAction="http://tempuri.org/IDealerzoneService/CreateStorageAccountSignatureResponse")]
        string CreateStorageAccountSignature();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateStorageAccountBlobSharedAccessSignature", ReplyAction="http://tempuri.org/IDealerzoneService/CreateStorageAccountBlobSharedAccessSignatureRes" +
            "ponse")]
        string CreateStorageAccountBlobSharedAccessSignature(string blobReference, int minutesUntilExpiry);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateStorageAccountPublicBlobSharedAccessSigna" +
            "ture", ReplyAction="http://tempuri.org/IDealerzoneService/CreateStorageAccountPublicBlobSharedAccessSignatureRespon" +
            "se")]
        string CreateStorageAccountPublicBlobSharedAccessSignature(string blobReference, int minutesUntilExpiry);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetMr13cReversalTypes", ReplyAction="http://tempuri.org/IDealerzoneService/GetMr13cReversalTypesResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOLookupInternal[] GetMr13cReversalTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/PerformMr13cReversal", ReplyAction="http://tempuri.org/IDealerzoneService/PerformMr13cReversalResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport PerformMr13cReversal(string mr13cReportReference, Welvorio.Package.Core.BusinessRules.DealerzoneService.CarCheckMr13cReversalTypes reversalType, string reversalDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/SaveProductOrder", ReplyAction="http://tempuri.org/IDealerzoneService/SaveProductOrderResponse")]
        void SaveProductOrder(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateProductOrder", ReplyAction="http://tempuri.org/IDealerzoneService/CreateProductOrderResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder CreateProductOrder(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProviderProductOrderTypes productType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderQuoteGet", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderQuoteGetResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteRequestResult ProductOrderQuoteGet(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderQuoteConfirm", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderQuoteConfirmResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteConfirmationResult ProductOrderQuoteConfirm(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderQuoteConfirmBatch", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderQuoteConfirmBatchResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderQuoteConfirmationResult ProductOrderQuoteConfirmBatch(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder[] order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderPolicyConfirm", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderPolicyConfirmResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderPolicyResult ProductOrderPolicyConfirm(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderPolicyConfirmBatch", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderPolicyConfirmBatchResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderPolicyResult ProductOrderPolicyConfirmBatch(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder[] order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetProductLookups", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetProductLookupsResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderLookupWrapper ProductOrderGetProductLookups(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetProductAddOnQuestions", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetProductAddOnQuestionsResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAddOnQuestion[] ProductOrderGetProductAddOnQuestions(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderValidateMakeModelVariant", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderValidateMakeModelVariantResponse")]
        bool ProductOrderValidateMakeModelVariant(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAuthorizedProducts", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAuthorizedProductsResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAuthorizedProduct[] ProductOrderGetAuthorizedProducts(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderProvider provider, string dealershipShortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAuthorizedProducts_V2", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAuthorizedProducts_V2Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAuthorizedProduct[] ProductOrderGetAuthorizedProducts_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderProvider provider, string dealershipShortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAuthorizedProducts_V3", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAuthorizedProducts_V3Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAuthorizedProduct[] ProductOrderGetAuthorizedProducts_V3(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderProvider provider, string dealershipShortCode, string salesPersonFirstName, string salesPersonLastName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAuthorizedProductsByVehicle", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAuthorizedProductsByVehicleResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderAuthorizedProduct[] ProductOrderGetAuthorizedProductsByVehicle(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableMakesForProduct", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableMakesForProductResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel[] ProductOrderGetAvailableMakesForProduct(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProviderProductOrderTypes productType, string dealershipShortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableMakesForProduct_V2", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableMakesForProduct_V2Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel[] ProductOrderGetAvailableMakesForProduct_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableModelsForProduct", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableModelsForProductResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel[] ProductOrderGetAvailableModelsForProduct(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProviderProductOrderTypes productType, string dealershipShortCode, string make);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableModelsForProduct_V2", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableModelsForProduct_V2Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel[] ProductOrderGetAvailableModelsForProduct_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableFinanceCompanies", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableFinanceCompaniesResponse")]
        string[] ProductOrderGetAvailableFinanceCompanies(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProviderProductOrderTypes productType, string dealershipShortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableInsuranceCompanies", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableInsuranceCompaniesResponse")]
        string[] ProductOrderGetAvailableInsuranceCompanies(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProviderProductOrderTypes productType, string dealershipShortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableFinanceCompanies_V2", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableFinanceCompanies_V2Response")]
        string[] ProductOrderGetAvailableFinanceCompanies_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableInsuranceCompanies_V2", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableInsuranceCompanies_V2Response")]
        string[] ProductOrderGetAvailableInsuranceCompanies_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableVariants", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableVariantsResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderVariant[] ProductOrderGetAvailableVariants(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProviderProductOrderTypes productType, string dealershipShortCode, Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel makeModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableVariants_V2", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableVariants_V2Response")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderVariant[] ProductOrderGetAvailableVariants_V2(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order, Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderMakeModel makeModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetProductOrderSelections", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetProductOrderSelectionsResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsResult ProductOrderGetProductOrderSelections(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order, Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsRequest optionsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableDirectDebitOptions", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetAvailableDirectDebitOptionsRespon" +
            "se")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderDirectDebitOptions ProductOrderGetAvailableDirectDebitOptions(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetCampaigns", ReplyAction="http://tempuri.org/IDealerzoneService/GetCampaignsResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCampaign[] GetCampaigns();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/DummyEnumHelper", ReplyAction="http://tempuri.org/IDealerzoneService/DummyEnumHelperResponse")]
        void DummyEnumHelper(Welvorio.Package.Core.BusinessRules.DealerzoneService.SaleType type, Welvorio.Package.Core.BusinessRules.DealerzoneService.SaleStatus status, Welvorio.Package.Core.BusinessRules.DealerzoneService.CustomerMarketingFilter customerFilter, Welvorio.Package.Core.BusinessRules.DealerzoneService.BlobMetaType blobMetaType, Welvorio.Package.Core.BusinessRules.DealerzoneService.MarketingFilter_OpportunityStatus opportFilter, Welvorio.Package.Core.BusinessRules.DealerzoneService.MarketingFilter_OpportunityOrigin opportOrigin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetMarketingResources", ReplyAction="http://tempuri.org/IDealerzoneService/GetMarketingResourcesResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAzureBlobResource[] GetMarketingResources();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetAccountSettings", ReplyAction="http://tempuri.org/IDealerzoneService/GetAccountSettingsResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOAccountSettings GetAccountSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetMarketingPrices", ReplyAction="http://tempuri.org/IDealerzoneService/GetMarketingPricesResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMarketingPrice[] GetMarketingPrices();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GenerateMarketingVehicleCheck", ReplyAction="http://tempuri.org/IDealerzoneService/GenerateMarketingVehicleCheckResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOReport GenerateMarketingVehicleCheck(string plateVin, Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceResultFormat resultType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetAdvertisingResources", ReplyAction="http://tempuri.org/IDealerzoneService/GetAdvertisingResourcesResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAzureBlobResource[] GetAdvertisingResources();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetAdvertisingSettings", ReplyAction="http://tempuri.org/IDealerzoneService/GetAdvertisingSettingsResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealershipAdvertSetting[] GetAdvertisingSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/AddOrUpdateInvoice", ReplyAction="http://tempuri.org/IDealerzoneService/AddOrUpdateInvoiceResponse")]
        void AddOrUpdateInvoice(Welvorio.Package.Core.BusinessRules.DealerzoneService.SamInvoice invoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/SendEmail", ReplyAction="http://tempuri.org/IDealerzoneService/SendEmailResponse")]
        void SendEmail(string to, string cc, string bcc, string replyTo, string subject, string body, bool isHtmlBody, string fromFriendlyName, Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFile2[] attachments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/SendSms", ReplyAction="http://tempuri.org/IDealerzoneService/SendSmsResponse")]
        void SendSms(Welvorio.Package.Core.BusinessRules.DealerzoneService.SmsMessageType messageType, string mobileNumber, string dealershipReplyToEmailAddress, string smsMessage, System.Guid vehicleId, Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMetaData[] metaData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetSmsPrice", ReplyAction="http://tempuri.org/IDealerzoneService/GetSmsPriceResponse")]
        decimal GetSmsPrice(Welvorio.Package.Core.BusinessRules.DealerzoneService.SmsMessageType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/RegisterTotal360ElbelioAccount", ReplyAction="http://tempuri.org/IDealerzoneService/RegisterTotal360ElbelioAccountResponse")]
        string RegisterTotal360ElbelioAccount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetResponsibleLendingDisclosureStat" +
            "ement", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetResponsibleLendingDisclosureStatementRes" +
            "ponse")]
        string ProductOrderGetResponsibleLendingDisclosureStatement(Welvorio.Package.Core.BusinessRules.DealerzoneService.ProviderProductOrderTypes productType, string dealershipShortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ProductOrderGetProductExclusions", ReplyAction="http://tempuri.org/IDealerzoneService/ProductOrderGetProductExclusionsResponse")]
        string[] ProductOrderGetProductExclusions(Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrder order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/AutoAttendantMarkEnquiryComplete", ReplyAction="http://tempuri.org/IDealerzoneService/AutoAttendantMarkEnquiryCompleteResponse")]
        void AutoAttendantMarkEnquiryComplete(string reference, Welvorio.Package.Core.BusinessRules.DealerzoneService.AutoResEmailFollowUpType followUpType, string notesOrReason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/CreateFacebookPagePost", ReplyAction="http://tempuri.org/IDealerzoneService/CreateFacebookPagePostResponse")]
        string CreateFacebookPagePost(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFacebookPagePost post);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/DeleteFacebookPagePost", ReplyAction="http://tempuri.org/IDealerzoneService/DeleteFacebookPagePostResponse")]
        bool DeleteFacebookPagePost(string dealershipShortCode, string postId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/HideFacebookPagePost", ReplyAction="http://tempuri.org/IDealerzoneService/HideFacebookPagePostResponse")]
        bool HideFacebookPagePost(string dealershipShortCode, string postId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/ShortenUrl", ReplyAction="http://tempuri.org/IDealerzoneService/ShortenUrlResponse")]
        string ShortenUrl(Welvorio.Package.Core.BusinessRules.DealerzoneService.UrlShortnerService serviceType, System.Uri longUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetMr13CTransactions", ReplyAction="http://tempuri.org/IDealerzoneService/GetMr13CTransactionsResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOMr13cTransaction[] GetMr13CTransactions(Welvorio.Package.Core.BusinessRules.DealerzoneService.ServiceProvider provider, System.DateTime date, string dealershipShortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetTelvaRexDealerSummaryToken", ReplyAction="http://tempuri.org/IDealerzoneService/GetTelvaRexDealerSummaryTokenResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOSasToken GetTelvaRexDealerSummaryToken(string dealerPublicId, string dealershipShortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetTelvaRexVehicleReportToken", ReplyAction="http://tempuri.org/IDealerzoneService/GetTelvaRexVehicleReportTokenResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOSasToken GetTelvaRexVehicleReportToken(string dealerPublicId, string dealershipShortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetTelvaRexDealerSummaryTokens", ReplyAction="http://tempuri.org/IDealerzoneService/GetTelvaRexDealerSummaryTokensResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOTelvaRexSasToken[] GetTelvaRexDealerSummaryTokens(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOTelvaRexDealerTokenRequest[] request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetTelvaRexVehicleReportTokens", ReplyAction="http://tempuri.org/IDealerzoneService/GetTelvaRexVehicleReportTokensResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOTelvaRexSasToken[] GetTelvaRexVehicleReportTokens(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOTelvaRexDealerTokenRequest[] request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/SubmitNeedacarNotification", ReplyAction="http://tempuri.org/IDealerzoneService/SubmitNeedacarNotificationResponse")]
        void SubmitNeedacarNotification(string dealershipShortCode, string title, string text, System.Uri uri, System.DateTimeOffset startDate, System.DateTimeOffset endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/SubmitTelvaRexNotification", ReplyAction="http://tempuri.org/IDealerzoneService/SubmitTelvaRexNotificationResponse")]
        void SubmitTelvaRexNotification(string dealershipShortCode, string title, string text, System.DateTimeOffset startDate, System.DateTimeOffset endDate, string htmlContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/LodgeVehicleBackgroundCheck", ReplyAction="http://tempuri.org/IDealerzoneService/LodgeVehicleBackgroundCheckResponse")]
        void LodgeVehicleBackgroundCheck(string plateVin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/GetPribeLiaProductPrice", ReplyAction="http://tempuri.org/IDealerzoneService/GetPribeLiaProductPriceResponse")]
        Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOPribeLiaPricing GetPribeLiaProductPrice(Welvorio.Package.Core.BusinessRules.DealerzoneService.PribeLiaProductType product, int quantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDealerzoneService/RegisterDorsaFenElbelioContact", ReplyAction="http://tempuri.org/IDealerzoneService/RegisterDorsaFenElbelioContactResponse")]
        string RegisterDorsaFenElbelioContact();
    }
}
