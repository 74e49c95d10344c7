namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Search persistence 1001 is a sub-kind of ViewState 1000.
    /// </summary>
    public enum UserVariableSubCategory
    {
        SystemVariable = 1,
        Font = 200,
        ViewState = 1000,
        ViewState_SearchPersist = 1001,
        LastView = 10000,
        // Members that the vehicle tab (012 TabVehicles) names.
        Vehicle_Option,
        InboxPage_VehiclesTabRefresh,
        // Members that the sales tab (012 TabSales) names.
        SalesListFilter,
        ResetSearchWhenExitingTab,
        // Members that the opportunities tab (012 TabOpportunities) names.
        OpportunityDefaultViewId,
        CloseSearchesUponLogOff,
        // Members that the contacts tab (012 TabContacts) names.
        Contacts,
        LeaveCriteriaOnTabSwitch,
        // Members that the user preferences form (015 UserPreferencesForm) names.
        ShowSectionNamesOnLogin,
        ResetSections,
        // Member that the finance calculator form (015 FinanceCalculatorForm) names.
        SLFinanceCalc = 20000,
    }
}
