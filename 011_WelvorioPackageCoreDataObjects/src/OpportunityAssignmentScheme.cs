namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is the default, so assignment goes to one person unless round robin is chosen.
    /// </summary>
    public enum OpportunityAssignmentScheme
    {
        SpecificPerson = 0,
        RoundRobin = 100,
        // Members that the business rules (010) name.
        DefaultOnly
    }
}
