/*
 * Activity status; Completed is zero, so it is the default value.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum OpportunityActivityStatus
    {
        Completed = 0,
        Scheduled = 1,
        InProgress = 2
    }
}
