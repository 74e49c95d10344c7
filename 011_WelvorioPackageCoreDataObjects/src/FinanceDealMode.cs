/*
 * Reducing is 0, the default of an unset field, and Flat is 1.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum FinanceDealMode
    {
        Reducing = 0,
        Flat
    }
}
