namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarketingFilter_OpportunityOrigin", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum MarketingFilter_OpportunityOrigin : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unspecified = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WalkIn = 1010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Phone = 2010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 2020,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Web = 6010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Chat = 6020,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarketingFilter_OpportunityStatus", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum MarketingFilter_OpportunityStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Any = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpenOnly = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WonOnly = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LostOnly = 30,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Mr13cResultType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum Mr13cResultType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unregistered = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RegistrationPending = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 30,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OpportunityActivityType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public enum OpportunityActivityType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FinanceApp = 1600,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TestDrive = 4000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GeneralEnquiry = 6000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sale = 10000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PriceMyTrade = 13000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncomingSMS = 26000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OpportunityOrigin", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum OpportunityOrigin : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unspecified = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WalkIn = 1010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Phone = 2010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 2020,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Web = 6010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Chat = 6020,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="POVehicleOriginType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum POVehicleOriginType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NZNew = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Europe = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Japan = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Singapore = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        USA = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 100000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderAdditionalQuestionType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderAdditionalQuestionType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VehicleUse_HireReward = 100000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RoadsideAssistance = 100100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdditionalTowingAllowance = 100200,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConsumableCover = 100300,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DiagnosticCover = 100400,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderDocumentType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderDocumentType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomerPolicy = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DealerInvoice = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 10000000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderJointCoverType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderJointCoverType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Individual = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Joint = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Double = 30,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderMakePopulationType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    [System.FlagsAttribute()]
    public enum ProductOrderMakePopulationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Make = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Model = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Variants = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderMbiValidationPopulationLevel", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderMbiValidationPopulationLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YearsAndOdometer = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExcessAndClaimLimit = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PolicyPeriods = 30,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderMviCoverType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderMviCoverType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThirdPartyOnly = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThirdPartyFireAndTheft = 30,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderMviMciAnswers", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    [System.FlagsAttribute()]
    public enum ProductOrderMviMciAnswers : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Answer1 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Answer2 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Answer3 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Answer4 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Answer5 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Answer6 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Answer7 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Answer8 = 128,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderMviPaymentMethod", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderMviPaymentMethod : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invoice = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreditCard = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DirectDebit = 30,
        
        // Members that the sale product quote view (012 PassengerSaleProductQuote) names.
        CardPayment = CreditCard,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Capitec = 15500,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GanPaydrop = 15501,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderNoClaimsBonusTypes", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderNoClaimsBonusTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unspecified = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Zero = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwentyPercent = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FortyPercent = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SixtyPercent = 60,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderPaymentTypes", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderPaymentTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Financed = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cash_Sales_Agent = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Giveaway = 30,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderPricingTermTypes", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderPricingTermTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months1 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months2 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months3 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months4 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months5 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months6 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months7 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months8 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months9 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months10 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months11 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months12 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months13 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months14 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months15 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months16 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months17 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months18 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months19 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months20 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months21 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months22 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months23 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months24 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months25 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months26 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months27 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months28 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months29 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months30 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months31 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months32 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months33 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months34 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months35 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months36 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months37 = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months38 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months39 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months40 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months41 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months42 = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months43 = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months44 = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months45 = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months46 = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months47 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months48 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months49 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months50 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months51 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months52 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months53 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months54 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months55 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months56 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months57 = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months58 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months59 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months60 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months61 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months62 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months63 = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months64 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months65 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months66 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months67 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months68 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months69 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months70 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months71 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months72 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months73 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months74 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months75 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months76 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months77 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months78 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months79 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months80 = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months81 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months82 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months83 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months84 = 84,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderProvider", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderProvider : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pitstop = 1000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Autosure = 2000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutosureV2 = 2100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Protecta = 3000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mainstream = 4000,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quest = 5000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderStateFlags", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder" +
        "")]
    [System.FlagsAttribute()]
    public enum ProductOrderStateFlags : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsPurchased = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderStatus", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quote = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrderPending = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrderConfirmed = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrderCancelled = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrderError = 50,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderTypes", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServicePlan_2Year = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServicePlan_3Year = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MBI = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MVI = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MCI = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PPI = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LPI = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GAP = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SignaturePlan_3Year = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CCI = 100,       
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductOrderVehicleOvernightParkingType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProductOrderVehicleOvernightParkingType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Garaged = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnOwnProperty = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnStreetOrRoad = 30,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyValueType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum PropertyValueType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StringType = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IntegerType = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DecimalType = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BooleanType = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ListType = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ListTypeWithTextBox = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProviderProductOrderTypes", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ProviderProductOrderTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pitstop_ServicePlan_2Year = 1010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pitstop_ServicePlan_3Year = 1020,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pitstop_SignaturePlan_3Year = 1030,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Autosure_MBI = 200000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Autosure_GAP = 200100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Autosure_PPI = 200200,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Autosure_CCI = 200300,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutosureV2_MBI = 210000,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutosureV2_GAP = 210100,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutosureV2_PPI = 210200,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutosureV2_CCI = 210300,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Protecta_MBI = 300000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Protecta_GAP = 300010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Protecta_PPI = 300020,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Protecta_LPI = 300030,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Protecta_MVI = 300040,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Protecta_MCI = 300050,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mainstream_MBI = 400000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mainstream_GAP = 400100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mainstream_PPI = 400300,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mainstream_CCI = 400400,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quest_MBI = 500000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quest_GAP = 500100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quest_LPI = 500200,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quest_MVI = 500300,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quest_PPI = 500400,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quest_CCI = 500500,
    }
}
