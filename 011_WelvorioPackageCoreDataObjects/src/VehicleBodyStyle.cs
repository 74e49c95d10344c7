/*
 * Body styles across vehicle kinds. The explicit codes run from 200 to 40000, and Other is
 * 1000000. The BodyStyle_ names after Other are implicit and take their numbers in the text order
 * they are listed in, so a name's suffix is not its value: BodyStyle_1000 is 1000001, not
 * Convertible (1000).
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleBodyStyle
    {
        /// <summary>
        /// None is 0, the default value of an unset field.
        /// </summary>
        None = 0,

        // Cars (1000000);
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

        // Marine (1000000);
        JetSki = 20000,
        Motorboat = 21000,
        Yacht = 22000,

        // RV (1000000);
        Caravan = 30000,

        // Non-Car (1000000);
        Machine = 40000,

        // All
        Other = 1000000,
        // Members that the business rules (010) name.
        BodyStyle_1000,
        /// <summary>
        /// BodyStyle_200 is 1000002. The suffixes are sorted as text (1000, 200, 2000, 20000 and so
        /// on), and that order sets each member's value.
        /// </summary>
        BodyStyle_200,
        BodyStyle_2000,
        BodyStyle_20000,
        BodyStyle_2100,
        BodyStyle_21000,
        BodyStyle_220,
        BodyStyle_2200,
        BodyStyle_22000,
        BodyStyle_2300,
        BodyStyle_2600,
        BodyStyle_3000,
        BodyStyle_30000,
        BodyStyle_3100,
        BodyStyle_3400,
        BodyStyle_3420,
        BodyStyle_3440,
        BodyStyle_3460,
        BodyStyle_3600,
        BodyStyle_3620,
        BodyStyle_3640,
        BodyStyle_3660,
        BodyStyle_3900,
        BodyStyle_400,
        BodyStyle_4000,
        BodyStyle_40000,
        BodyStyle_500,
        BodyStyle_5000,
        BodyStyle_600,
        BodyStyle_6000,
        BodyStyle_6200,
        BodyStyle_6300,
        BodyStyle_6400,
        BodyStyle_6500,
        BodyStyle_700,
        BodyStyle_7000,
        BodyStyle_7800,
        BodyStyle_800,
        /// <summary>
        /// BodyStyle_8000 is 1000039, and inserting a name above it shifts every value after it.
        /// </summary>
        BodyStyle_8000,
        Four_Wheel_Drive,
        /// <summary>
        /// OTHER (1000041) is a value separate from Other (1000000); likewise Station_Wagon
        /// (1000043) is not StationWagon (5000).
        /// </summary>
        OTHER,
        Sports_Utility,
        Station_Wagon,
        Unspecified,
        Bus,
        Motorbike,
        Truck,
        /// <summary>
        /// Wagon is 1000048, the last value.
        /// </summary>
        Wagon,
    }
}
