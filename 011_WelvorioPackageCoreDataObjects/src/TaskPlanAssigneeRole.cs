/*
 * Assignee roles 1000 and 2000. No member is 0, the default value.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum TaskPlanAssigneeRole
    {
        SalesPerson = 1000,
        AccountOwner = 2000,
    }
}
