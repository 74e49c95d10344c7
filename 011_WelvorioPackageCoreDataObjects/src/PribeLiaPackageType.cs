/*
 * Package tiers step by tens from 10 to 60. Unknown is -1 and None is 0.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum PribeLiaPackageType
    {
        Unknown = -1,
        None = 0,
        Basic = 10,
        Torque = 20,
        Turbo = 30,
        AutoConnect = 40,
        Dealer = 50,
        PremiumDealer = 60
    }
}
