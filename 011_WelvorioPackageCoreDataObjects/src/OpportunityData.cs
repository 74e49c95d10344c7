namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is the default and means no related data is requested.
    /// </summary>
    public enum OpportunityData
    {
        None = 0,
        Customer = 1,
        LastActivity = 2,
        // Members that the business rules (010) name.
        Activity
    }
}
