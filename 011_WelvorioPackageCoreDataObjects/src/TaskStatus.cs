/*
 * Task states, where Complete and Due are aliases of Completed and Pending.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum TaskStatus
    {
        Pending = 1000,
        Completed = 2000,
        Cancelled = 3000,
        // Members that the business rules (010) name.
        Abandon,
        Abstract,
        Complete = Completed,
        Due = Pending,
        /// <summary>
        /// The explicit 3005 skips 3003 and 3004, so NotDue, Ready and Scheduled follow as 3006 to
        /// 3008.
        /// </summary>
        Executing = 3005,
        NotDue,
        Ready,
        Scheduled
    }
}
