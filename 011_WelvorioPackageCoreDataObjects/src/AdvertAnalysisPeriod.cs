/*
 * Reporting periods numbered from ThisMonth (0) through AllTime (5), in declaration order.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertAnalysisPeriod
    {
        ThisMonth = 0,
        LastMonth,
        Last7Days,
        Last14Days,
        Last30Days,
        AllTime
    }
}
