/*
 * Import choices for outstanding money: take no action, or always pay.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum ImportMoneyOutstandingMode
    {
        NoAction = 0,
        AlwaysPay = 1
    }
}
