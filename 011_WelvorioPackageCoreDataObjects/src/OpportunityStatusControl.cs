namespace Welvorio.Package.Core.DataObjects
{
    public enum OpportunityStatusControl
    {
        /// <summary>
        /// Zero is the default, so the status is controlled by default unless it is set to Manual.
        /// </summary>
        Default = 0,
        Manual = 1,
        // Members that the business rules (010) name.
        Lost
    }
}
