namespace Welvorio.RichClient.MC3Desktop.Tools.Resources
{
    /// <summary>
    /// Holder of the finance calculator form's texts, whose resource file is not in the source: texts hold what their names say; the commands it compares (the report items' tooltips among them), and the layout names it keeps as a user variable, are their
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
        internal static string ReportView => "Report view";
        internal static string ReportQuote => "Report quote";
        internal static string ReportApplication => "Report application";
        internal static string ReportSaleInvoice => "Report sale invoice";
        internal const string MenuSave = "MenuSave";
        internal static string StatusSaved => "Status saved";
        internal const string ReportViewToolTip = "ReportViewToolTip";
        internal const string ReportQuoteToolTip = "ReportQuoteToolTip";
        internal const string ReportApplicationToolTip = "ReportApplicationToolTip";
        internal const string ReportSaleInvoiceToolTip = "ReportSaleInvoiceToolTip";
        internal static string ReportTitleUnableToLaunchReport => "Report title unable to launch report";
        internal static string MessageDataObjectMustBeSavedPriorToInvokingReport => "Data object must be saved prior to invoking report";
        internal static string MessageUnableToSaveAndLaunchReport => "Unable to save and launch report";
        internal static string ToolTipSave => "Tool tip save";
        internal static string MenuFile => "File";
        internal static string CalcView => "Calc view";
        internal static string MenuMotorCalcView => "Motor calc view";
        internal static string MenuMarineCalcView => "Marine calc view";
    }
}
