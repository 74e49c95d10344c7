/*
 * Rate card pairing a package tier with a vehicle category, each an enum.
 */
namespace PribeLia.Sdk.Dealer
{
    public class DORateCard
    {
        public enum PackageType
        {
            /// <summary>
            /// With None at 0, a default Package is None; CategoryType has no 0 member, so a
            /// default Category matches no named value.
            /// </summary>
            Unknown = -1,
            None = 0,
            Basic = 10,
            Torque = 20,
            Turbo = 30
        }

        public enum CategoryType
        {
            Unknown = -1,
            Car = 10,
            NonCar = 20,
            FarmingMachinery = 30
        }

        public PackageType Package { get; set; }

        public CategoryType Category { get; set; }
    }
}
