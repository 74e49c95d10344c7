namespace Welvorio.Package.Core.BusinessRules.DealerzoneService
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RecurringPeriodType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum RecurringPeriodType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Daily = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weekly = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Monthly = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Annually = 40,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Salutation", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum Salutation
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mr = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mrs = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ms = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Miss = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dr = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 1000000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Flags()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ServiceProvider", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ServiceProvider
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TestProvider = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarjamProvider = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarjamProviderTest = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VehicleChecksTestProvider = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarjamMiniProvider = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarcheckProvider = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarcheckProviderTest = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarcheckMiniProvider = 256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarcheckLiteProvider = 512,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ServiceResultFormat", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ServiceResultFormat
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Xml = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pdf = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Jpeg = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rdf = 40,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Flags()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ServiceType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum ServiceType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Basic = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MR13C = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MR13C_Reversal = 2048,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DriverLicenseVerification = 4096,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DriverLicenseCheck = 8192,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BackgroundCheck = 32768,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "SmsMessageType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum SmsMessageType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SendMeLink = 1000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Elbelio = 2000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AmpdCrm = 3000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "StateObject", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum StateObject
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modified = 1000,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Added = 2000,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unchanged = 3000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TaxStatus", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum TaxStatus
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inclusive = 1010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exclusive = 1011,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Zero = 1020,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exempt = 1021,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TimePrepositionType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum TimePrepositionType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Before = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        After = 30,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PribeLiaProductType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum PribeLiaProductType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Featured = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Super_Featured = 20,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SiteLink = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Subtitle = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email_Auto_Response = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Basic_Package = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Torque_Package = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Turbo_Package = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowroomTopPicks = 90,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleAdvancedSearchRegionType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleAdvancedSearchRegionType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NZ = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Overseas = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleClass", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleClass
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PassengerVehicle = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Motorcycle = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GoodsVehicle = 30,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleDriveSystem", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleDriveSystem
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FrontWheel = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RearWheel = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FourWheelDrive = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllWheelDrive = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 100000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleEngineConfiguration", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleEngineConfiguration
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unspecified = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V6 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V8 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V10 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V12 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 100000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleEngineType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleEngineType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Electric = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hybrid = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlugInHybrid = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalCombustion = 30,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleEngineUnitSize", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleEngineUnitSize
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cc = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Litre = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CID = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hp = 40,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleFuelType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleFuelType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Petrol = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Diesel = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Electricity = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hydrogen = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alernative = 50,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleRegions", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleRegions
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewZealand = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Japan = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NorthIsland = 1000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Northland = 1001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auckland = 1002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Waikato = 1003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BayOfPlenty = 1004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gisborne = 1005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HawkesBay = 1006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Taranaki = 1007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wanganui = 1008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manawatu = 1009,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wairarapa = 1010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wellington = 1011,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SouthIsland = 2000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NelsonBays = 2001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Marlborough = 2002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WestCoast = 2003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canterbury = 2004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimaruOamaru = 2005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Otago = 2006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Southland = 2007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 1000000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleSortType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleSortType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LowestPrice = 1000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HighestPrice = 2000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Title = 3000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecentlyModified = 6000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sold = 7000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BestMatch = 8000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Make = 9000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YearLowest = 10000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YearHighest = 11000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MileageLowest = 12000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MileageHighest = 13000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LatestListingsNewest = 14000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LatestListingsOldest = 15000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleTransmissionType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleTransmissionType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Automatic = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manual = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tiptronic = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 40,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VehicleTurboType", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum VehicleTurboType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoTurbo = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Supercharger = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Turbo = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwinTurbo = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 100000,
    }
}
