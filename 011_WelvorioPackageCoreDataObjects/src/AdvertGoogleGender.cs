/*
 * Men (1) and Women (2) combine into AllSexes (3); no member is zero.
 */
namespace Welvorio.Package.Core.DataObjects
{
    [System.Flags]
    public enum AdvertGoogleGender
    {
        Men = 1,
        Women = 2,
        AllSexes = Men | Women
    }
}
