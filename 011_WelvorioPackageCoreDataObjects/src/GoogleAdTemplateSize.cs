/*
 * Google ad template size choices, valued 0 to 40 in steps of ten.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum GoogleAdTemplateSize
    {
        Size_300_250 = 0,
        Size_336_280 = 10,
        Size_728_90 = 20,
        Size_300_600 = 30,
        Size_320_100 = 40
    }
}
