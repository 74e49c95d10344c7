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
        Application,
        // Members that the vehicle tab (012 TabVehicles) names.
        Configuration,
        // Members that the sales tab (012 TabSales) names.
        FilterVariable,
        MyVariable,
        // Members that the contacts tab (012 TabContacts) names.
        Search,
        ContactSearch,
        // Member that the finance calculator form (015 FinanceCalculatorForm) names.
        Silverlight = 400
    }
}
