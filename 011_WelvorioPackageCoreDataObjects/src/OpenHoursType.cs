/*
 * Opening-hours entry kinds in steps of ten, from None at zero upward.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum OpenHoursType
    {
        None = 0,
        Open = 10,
        Closed = 20,
        Custom = 30,
        Time = 40,
        Text = 50
    }
}
