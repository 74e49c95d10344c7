namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Standard is 2000, the same number as FinanceEdition.Standard. Zero is the default and means
    /// Unknown.
    /// </summary>
    public enum ElbelioEdition
    {
        Unknown = 0,
        Solo = 1000,
        Standard = 2000,
        /// <summary>
        /// Standard_100 sits at 2010, a variant within the Standard block.
        /// </summary>
        Standard_100 = 2010,
        Express = 3000,
        // Members that the business rules (010) name.
        AdvancedDMS,
        AdvancedDMSPlus,
        ElbelioOnly,
        Online,
        Client,
        // The edition that the tab strip (012 TabHeaderStrip) hides the opportunities tab for.
        UsedCarCow,
        // Members that the administration views (012) name.
        Front,
        OrangeCounty,
        Trial,
        DL,
        MC3,
        MotorDealer,
        // Members that the vehicle tab (012 TabVehicles) names.
        Elbelio,
        // Member that the sales tab (012 TabSales) names.
        Shield,
        // Members that the sale forms (015 Sale) name.
        FinanceHub = 15500,
        Free = 15501,
        // Member that the opportunity activity forms (015 Opportunity/OpportunityActivityFormBase) name:
        // the edition without digital signing.
        LimitedWebServices = 15400,
        // Member that the vehicle forms (015 Vehicle/*) name: the edition without activities, tasks,
        // documents and financial reports.
        Web = 14401,
        // Member that the configuration form (015 ConfigurationForm) names.
        Lite = 16300
    }
}
