namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The member numbers are stored settings, so keep them fixed; it is listed as a lookup at
    /// 9610.
    /// </summary>
    public enum FinanceFeeExportMode
    {
        /// <summary>
        /// Zero is the default, so a setting that was never chosen exports as income and expense
        /// lines.
        /// </summary>
        IncomeExpenseLines = 0,
        CommissionOnly = 100,
        // Members that the business rules (010) name.
        Gross
    }
}
