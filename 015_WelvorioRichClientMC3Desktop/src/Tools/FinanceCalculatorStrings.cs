namespace Welvorio.RichClient.MC3Desktop.Tools.Resources
{
    /// <summary>
    /// Holder of the finance calculator form's texts, whose resource file is not in the source: texts hold what their callers show; the commands it compares (the report items' tooltips among them), and the layout names it keeps as a user variable, are their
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
        internal static string ReportView => "View report";
        internal static string ReportQuote => "Quote";
        internal static string ReportApplication => "Finance application";
        internal static string ReportSaleInvoice => "Sale invoice";
        internal const string MenuSave = "MenuSave";
        internal static string StatusSaved => "Saved";
        internal const string ReportViewToolTip = "ReportViewToolTip";
        internal const string ReportQuoteToolTip = "ReportQuoteToolTip";
        internal const string ReportApplicationToolTip = "ReportApplicationToolTip";
        internal const string ReportSaleInvoiceToolTip = "ReportSaleInvoiceToolTip";
        internal static string ReportTitleUnableToLaunchReport => "Unable to open the report";
        internal static string MessageDataObjectMustBeSavedPriorToInvokingReport => "Save the calculation before opening the report.";
        internal static string MessageUnableToSaveAndLaunchReport => "The calculation could not be saved, so the report cannot be opened.";
        internal static string ToolTipSave => "Save";
        internal static string MenuFile => "File";
        internal static string CalcView => "View";
        internal static string MenuMotorCalcView => "Motor finance";
        internal static string MenuMarineCalcView => "Marine finance";
    }
}
