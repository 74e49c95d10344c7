/*
 * Length options for a purchased package; None is 0, the default value.
 */
namespace PribeLia.Sdk.Purchase
{
    public enum PackageLengthType
    {
        None = 0,
        OneMonth = 1,
        ThreeMonth = 2,
        Perpetual = 3
    }
}
