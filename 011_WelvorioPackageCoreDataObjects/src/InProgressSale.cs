/*
 * Filter for in-progress sales: include all, exclude all or show only; none is zero.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum InProgressSale
    {
        IncludeAll = 10,
        ExcludeAll = 20,
        ShowOnly = 30
    }
}
