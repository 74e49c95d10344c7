/*
 * Task sort orders. None is 0, the default, and the other orders step by 100.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum TaskOrderBy
    {
        None = 0,
        DueDate = 100,
        TaskName = 200,
    }
}
