/*
 * Names two finance edition codes: Unknown at zero and Standard at 2000.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum FinanceEdition
    {
        Unknown = 0,
        Standard = 2000
    }
}
