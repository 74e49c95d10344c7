namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    /// <summary>
    /// Whether the buyer is a business or a person.
    /// </summary>
    public enum TelvaRexContactType
    {
        Business = 0,
        Individual = 1,
        // Members that the business rules (010) name.
        Company = Business,
        Person = Individual
    }
}
