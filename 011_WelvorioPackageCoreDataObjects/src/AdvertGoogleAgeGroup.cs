/*
 * Holds one bit per age range; AllAges ORs all six, 1+2+4+8+16+32 = 63. No member has the value
 * zero.
 */
namespace Welvorio.Package.Core.DataObjects
{
    [System.Flags]
    public enum AdvertGoogleAgeGroup
    {
        AgeRange18_24 = 1,
        AgeRange25_34 = 2,
        AgeRange35_44 = 4,
        AgeRange45_54 = 8,
        AgeRange55_64 = 16,
        AgeRange65_More = 32,
        AllAges = AgeRange18_24 | AgeRange25_34 | AgeRange35_44 | AgeRange45_54 | AgeRange55_64 | AgeRange65_More
    }
}
