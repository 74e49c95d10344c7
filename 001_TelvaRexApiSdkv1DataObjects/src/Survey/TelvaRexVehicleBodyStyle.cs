namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    /// <summary>
    /// Numbers are spaced to group similar bodies, with watercraft from 20000, caravans from 30000
    /// and machines from 40000; Other sits at 1000000 so it stays last.
    /// </summary>
    public enum TelvaRexVehicleBodyStyle
    {
        None = 0,
        ATVUtility = 200,
        ATVSports = 220,
        Bottle = 400,
        BoxBody = 500,
        CabChassis = 600,
        Compacter = 700,
        Concrete = 800,
        Convertible = 1000,
        Coupe = 2000,
        Crane = 2100,
        CurtainSider = 2200,
        DualPurpose = 2300,
        Flatbed = 2600,
        Hatchback = 3000,
        Motorhome = 3100,
        OffRoadAgricultural = 3400,
        OffRoadFun = 3420,
        OffRoadSports = 3440,
        OffRoadTrail = 3460,
        RoadCruiser = 3600,
        RoadSports = 3620,
        RoadStandard = 3640,
        RoadTouring = 3660,
        Scooter = 3900,
        Sedan = 4000,
        StationWagon = 5000,
        SUV = 6000,
        Tanker = 6200,
        TemperatureControlled = 6300,
        Transporter = 6400,
        Tipper = 6500,
        Ute = 7000,
        Vacuum = 7800,
        Van = 8000,
        JetSki = 20000,
        Motorboat = 21000,
        Yacht = 22000,
        Caravan = 30000,
        Machine = 40000,
        Other = 1000000
    }
}
