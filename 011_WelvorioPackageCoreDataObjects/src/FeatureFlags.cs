/*
 * Bit flags that combine, so Emailer with OptimiserFinanceOnBehalf reads 3.
 */
namespace Welvorio.Package.Core.DataObjects
{
    [System.Flags]
    public enum FeatureFlags
    {
        None = 0,
        Emailer = 1,
        OptimiserFinanceOnBehalf = 2
    }
}
