namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Business is the default (0): a result row of that class shows its Name, any other its first and last name. Company, Organization and the employer kinds are spellings of Business; Person of Individual.
    /// </summary>
    public enum ContactClass
    {
        Business = 0,
        Company = Business,
        Organization = Business,
        CompanyEmployee = Business,
        Employee = Business,
        Individual = 1,
        Person = Individual
    }
}
