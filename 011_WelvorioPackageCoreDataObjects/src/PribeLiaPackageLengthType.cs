/*
 * Package lengths numbered 0 to 3, with None as the default.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum PribeLiaPackageLengthType
    {
        None = 0,
        OneMonth = 1,
        ThreeMonth = 2,
        Perpetual = 3,
    }
}
