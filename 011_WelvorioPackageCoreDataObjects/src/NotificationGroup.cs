namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The members are single bits, so groups can be combined by bitwise OR even though the enum
    /// has no Flags attribute.
    /// </summary>
    public enum NotificationGroup
    {
        /// <summary>
        /// All is -1, which has every bit set, so it contains every group, including groups added
        /// later.
        /// </summary>
        All = -1,
        /// <summary>
        /// None is zero and contains no group.
        /// </summary>
        None = 0x0,
        SystemAdmin = 0x1,
        DealerPrincipal = 0x2,
        BusinessManager = 0x4,
        Salesperson = 0x8,
        AccountsAdmin = 0x10,
        FinancialControl = 0x20,
        VehicleSourcing = 0x40,
        StockControl = 0x80,
        ReconditioningAndLogistics = 0x100,
        AdvertisingAndMarketing = 0x200,
        InformationTechnology = 0x400,
        DataAnalysisAndReporting = 0x800,
        EnquiryHandling = 0x1000,
        AfterSalesSupport = 0x2000,
        ServiceAndPartsManager = 0x4000,
        SalesManager = 0x8000,
        /// <summary>
        /// VehicleXchange uses bit 16, the highest bit in use.
        /// </summary>
        VehicleXchange = 0x10000,
        // Members that the business rules (010) name.
        Opportunity,
        StockFeed,
        Unknown,
        // Members that the administration views (012) name: the role editor's All box, every group.
        AllGroups = All
    }
}
