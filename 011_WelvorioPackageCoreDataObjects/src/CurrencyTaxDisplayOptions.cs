/*
 * Option bits run from HideBase 1 to Full 8192; Default and Standard are other names for None (0),
 * so HasFlag(Default) holds for any value.
 */
namespace Welvorio.Package.Core.DataObjects
{
    [System.Flags]
    public enum CurrencyTaxDisplayOptions
    {
        None = 0,
        Default = None,
        Standard = None,
        HideBase = 1,
        Brackets = 2,
        Comma = 4,
        NoType = 8,
        SaveDecimals = 16,
        Estimate = 32,
        Writeback = 64,
        SeperateTax = 128,
        SeperateNoTax = 256,
        HideSymbol = 512,
        AmountOnly = 1024,
        DrillIn = 2048,
        EntireEx = 4096,
        Full = 8192
    }
}
