namespace Welvorio.RichClient.MC3Desktop.Tools.Resources
{
    /// <summary>
    /// Holder of the finance calculator form's texts, whose resource file is not in the source: texts
    /// are empty; the commands it compares (the report items' tooltips among them), and the layout names it keeps as a user variable, are their
    /// own names.
    /// </summary>
    internal static class Strings
    {
        internal const string MotorCalcView = "MotorCalcView";
        internal const string MarineCalcView = "MarineCalcView";
        internal const string SLFinanceCalcView = "SLFinanceCalcView";
        internal const string Customer1NewPerson = "Customer1NewPerson";
        internal const string Customer1NewCompany = "Customer1NewCompany";
        internal const string Customer2NewPerson = "Customer2NewPerson";
        internal const string Customer2NewCompany = "Customer2NewCompany";
        internal static string ReportView => string.Empty;
        internal static string ReportQuote => string.Empty;
        internal static string ReportApplication => string.Empty;
        internal static string ReportSaleInvoice => string.Empty;
        internal const string MenuSave = "MenuSave";
        internal static string StatusSaved => string.Empty;
        internal const string ReportViewToolTip = "ReportViewToolTip";
        internal const string ReportQuoteToolTip = "ReportQuoteToolTip";
        internal const string ReportApplicationToolTip = "ReportApplicationToolTip";
        internal const string ReportSaleInvoiceToolTip = "ReportSaleInvoiceToolTip";
        internal static string ReportTitleUnableToLaunchReport => string.Empty;
        internal static string MessageDataObjectMustBeSavedPriorToInvokingReport => string.Empty;
        internal static string MessageUnableToSaveAndLaunchReport => string.Empty;
        internal static string ToolTipSave => string.Empty;
        internal static string MenuFile => string.Empty;
        internal static string CalcView => string.Empty;
        internal static string MenuMotorCalcView => string.Empty;
        internal static string MenuMarineCalcView => string.Empty;
    }
}
