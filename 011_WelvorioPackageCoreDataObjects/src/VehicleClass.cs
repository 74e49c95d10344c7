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
        Unknown,
        Unspecified,
        OpCons,
        // Other names of the classes above.
        Car = PassengerVehicle,
        Trucks = GoodsVehicle,
        Boats = Boat,
        TowableCaravan = Caravan,
        UNDEFINED = None,
        EntireVehicle = 1000001,
        Undefined = None,
        Class1 = None,
        // Members that the vehicle tab (012 TabVehicles) names.
        Retail = 1000101,
        Wholesale,
        Used_WorkingFurther,
        ServeOutLease,
        RentalLease,
        BackDeck,
        Auction,
        // Members that Home (015) names.
        PassengerNew,
        PassengerUsed,
        PassengerRetail,
        CommercialNew,
        CommercialUsed,
        CommercialRetail,
        // Other name of None that the product dialog (015 EditProductDialog) names.
        NotDefined = None,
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
        Carscom = PassengerVehicle
    }
}
