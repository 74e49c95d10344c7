namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Members of internal lookup lists that the administration views name by number.
    /// </summary>
    internal static partial class LookupInternal
    {
        /// <summary>The task roles (LookupInternalCollection.TaskRole) a task plan can assign to.</summary>
        internal enum TaskRole
        {
            None = 0,
            ServiceTechnician = 10,
            ServiceServiceWriter = 20
        }
    }
}
