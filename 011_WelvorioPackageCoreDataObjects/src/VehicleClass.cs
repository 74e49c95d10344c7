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
        NotDefined = None
    }
}
