namespace Welvorio.Package.Core.BusinessRules.DealerzoneService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CampaignListDateType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum CampaignListDateType
    {
        [EnumMember]
        ActivityFinanceQuote = 400400,
        [EnumMember]
        ActivityGeneralEnquiry = 400300,
        [EnumMember]
        ActivityPriceMyTrade = 400200,
        [EnumMember]
        ActivityTestDrive = 400100,
        [EnumMember]
        ConstSpecificDate = 800100,
        [EnumMember]
        CustomerBirthday = 300100,
        [EnumMember]
        CustomScript = 900100,
        [EnumMember]
        None = 0,
        [EnumMember]
        SaleDeliveryDate = 100200,
        [EnumMember]
        SaleSaleDate = 100100,
        [EnumMember]
        VehicleCOFExpiryDate = 200400,
        [EnumMember]
        VehiclePortArrivalDate = 200600,
        [EnumMember]
        VehiclePriceDrop = 201000,
        [EnumMember]
        VehiclePurchaseDate = 200100,
        [EnumMember]
        VehicleRegExpiryDate = 200300,
        [EnumMember]
        VehicleSoldEnquiry = 201100,
        [EnumMember]
        VehicleUpsell = 200900,
        [EnumMember]
        VehicleVesselDepartDate = 200500,
        [EnumMember]
        VehicleYardArrivalDate = 200200,
        [EnumMember]
        VehicleProductMbiExpiry = 200700,
        [EnumMember]
        VehicleProductMviExpiry = 200800
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CampaignParamPropertyType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum CampaignParamPropertyType
    {
        [EnumMember]
        CustomerBirthday_Filter = 200100,
        [EnumMember]
        Customer_SaleActivityFilter2 = 200101,
        [EnumMember]
        None = 0,
        [EnumMember]
        Opportunity_Origin = 300110,
        [EnumMember]
        Opportunity_Status = 300100,
        [EnumMember]
        Sale_HasFinance = 100300,
        [EnumMember]
        Sale_SaleAmount = 100100,
        [EnumMember]
        Sale_SaleStatus = 100400,
        [EnumMember]
        Sale_SaleType = 100200,
        [EnumMember]
        Sale_SoldVehiclesTotal = 100500,
        [EnumMember]
        Vehicle_PriceDropRange = 400100
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CampaignTemplateType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum CampaignTemplateType
    {
        [EnumMember]
        Email = 10,
        [EnumMember]
        Letter = 20,
        [EnumMember]
        None = 0,
        [EnumMember]
        Sms = 30
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CampaignTimePeriodType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum CampaignTimePeriodType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Day = 10,
        [EnumMember]
        Month = 30,
        [EnumMember]
        Week = 20,
        [EnumMember]
        Year = 40
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CarCheckMr13cReversalTypes", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum CarCheckMr13cReversalTypes
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        BadDeal = 10,
        [EnumMember]
        BadRego = 20,
        [EnumMember]
        BadTransfer = 30,
        [EnumMember]
        Other = 0x186a0
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CustomerMarketingFilter", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum CustomerMarketingFilter
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        ActivityOnly = 20,
        [EnumMember]
        SaleOnly = 10,
        [EnumMember]
        SaleOrActivity = 30
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="EmploymentTypes", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities"), Flags]
    public enum EmploymentTypes
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        SelfEmployed = 1,
        [EnumMember]
        FullTime = 2,
        [EnumMember]
        PartTime = 4,
        [EnumMember]
        Retired = 8,
        [EnumMember]
        Beneficiary = 0x10,
        [EnumMember]
        Homemaker = 0x20,
        [EnumMember]
        WageOrSalaryEarner = 6,
        [EnumMember]
        RetiredOrBeneficiary = 0x18
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="EqualityOperation", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum EqualityOperation
    {
        [EnumMember]
        Between = 60,
        [EnumMember]
        Equal = 5,
        [EnumMember]
        GreaterThan = 40,
        [EnumMember]
        GreaterThanOrEqual = 50,
        [EnumMember]
        LessThan = 20,
        [EnumMember]
        LessThanOrEqual = 30,
        [EnumMember]
        None = 0,
        [EnumMember]
        NotEqual = 10
    }
}
