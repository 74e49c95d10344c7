namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Opportunity takes Sale's value 300, so both share one category when stored.
    /// </summary>
    public enum UserVariableCategory
    {
        System = 1,
        UserInterface = 10,
        Contact = 100,
        Vehicle = 200,
        Sale = 300,
        Opportunity = Sale,
        // Members that the business rules (010) name.
        Application
    }
}
