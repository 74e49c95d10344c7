namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// All is -1 and works as a filter; None 0 means not set.
    /// </summary>
    public enum VehicleClass
    {
        All = -1,
        None = 0,
        PassengerVehicle = 10,
        GoodsVehicle = 20,
        Motorcycle = 30,
        Boat = 40,
        Bus = 50,

        Caravan = 1010,
        Machine = 1020,
        Motorhome = 1030,
        // Members that the business rules (010) name.
        AllClasses,
        Any,
        GoodsOld,
        New,
        PassVeh,
        Trailer,
        // No class: the class the rules give the lookups of every class (saved as Unknown, read as None).
        Unknown = None,
        Unspecified = 1038,
        OpCons,
        // Other names of the classes above.
        Car = PassengerVehicle,
        Trucks = GoodsVehicle,
        Boats = Boat,
        // Classes that 012's ExportVehicleOverrideMappingForm maps to listing categories.
        Cars = PassengerVehicle,
        Motorhomes = Motorhome,
        Caravans = Caravan,
        Trade_Utility_Trade_Equipment = Machine,
        Trade_Utility = 25000,
        Trade_Utility_Commercial_Vehicle = 25001,
        TowableCaravan = Caravan,
        UNDEFINED = None,
        EntireVehicle = 1000001,
        Undefined = None,
        Class1 = None,
        // Members that the vehicle tab (012 TabVehicles) names: each is the class that the tab's
        // command of that name makes (its new-vehicle items, Home's passenger, goods and motorcycle
        // commands), so that the tab's New opens the configured default class.
        Retail = PassengerVehicle,
        Wholesale = GoodsVehicle,
        Used_WorkingFurther = PassengerVehicle,
        ServeOutLease = PassengerVehicle,
        RentalLease = GoodsVehicle,
        BackDeck = GoodsVehicle,
        Auction = Motorcycle,
        // Other names that Home's (015) new-vehicle commands give the passenger and goods classes, so that
        // the vehicle they create opens in its class form.
        PassengerNew = PassengerVehicle,
        PassengerUsed = PassengerVehicle,
        PassengerRetail = PassengerVehicle,
        CommercialNew = GoodsVehicle,
        CommercialUsed = GoodsVehicle,
        CommercialRetail = GoodsVehicle,
        // Other name of None that the product dialog (015 EditProductDialog) names.
        NotDefined = None,
        // Other names of None that the sale product view and the special-condition search (012) name.
        NA = None,
        Blank = None,
        // Sale classes that the sale's vehicle view (012 PassengerSaleVehicles) names.
        BoatSale = 15500,
        BoatAndTrailerSale = 15501,
        OutboardMotorSale = 15502,
        PartsAndAccessoriesSale = 15503,
        MotorcycleSale = 15504,
        RecreationalSale = 15505,
        TrailerSale = 15506,
        // Members that the sale forms (015 Sale) name.
        AfterSales = 15510,
        Agricultural = Machine,
        Commercial = GoodsVehicle,
        Commercial_New_Managed = 15511,
        DealerTradeVehicle = 15512,
        DemoVehicle = 15513,
        DisplayVehicle = 15514,
        DisplayVehicleIC = 15515,
        HeavyTruckNewManaged1030 = 15516,
        Marine = Boat,
        Motorcycle_New_Managed = 15517,
        OmnibusNewManaged1010 = 15518,
        PassengerCar_Both_Managed = 15519,
        PassengerCar_New_Managed = 15520,
        PowerSport = Motorcycle,
        QuadricycleNewManaged1020 = 15521,
        Rv = Motorhome,
        UsedVehicle = 15522,
        WholesaleAuction = 15523,
        // Members that the Facebook listing agent (010 ListingAgentFacebook) names.
        CarDemo = 17300,
        CarCPO = 17301,
        CarVSC = 17302,
        MotorcycleCarVSC = 17303,
        MotorcycleVSC = 17304,
        MotorcycleDemo = 17305,
        MotorcycleNew = 17306,
        // Classes that the purchased vehicles import form (015 ImportPurchasedVehiclesForm) names:
        // a used vehicle and the trade-in sites it imports from, each a passenger vehicle.
        Used = PassengerVehicle,
        Autocobola = PassengerVehicle,
        AutoCobola7Xt = PassengerVehicle,
        CarGuruPhysical = PassengerVehicle,
        GenixonVTCarTrade = PassengerVehicle,
        Simulation = PassengerVehicle,
        AutoTraderCA = PassengerVehicle,
        Carscom = PassengerVehicle,
        // Classes that the vehicle lookups form (015 LookupsVehicleForm) names: the program's classes of that sense.
        Powersports = PowerSport,
        MotorHome = Motorhome,
        Camperized = Motorhome,
        Powerboat = Boat
    }
}
