/*
 * Tax status groups. DutyExclusive is implicit and follows Other as 31.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum TaxStatusGroupEnum
    {
        None = 0,
        Inclusive = 10,
        Exclusive = 20,
        Other = 30,
        DutyExclusive,
    }
}
