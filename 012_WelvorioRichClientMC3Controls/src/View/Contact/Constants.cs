namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of hidden texts whose resource file is not in the source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class Constants
    {
        internal static string Add => string.Empty;
        internal static string AddButton => string.Empty;
        internal static string BestProduct => string.Empty;
        internal static string BestProductComboBox => string.Empty;
        internal static string Cancel => string.Empty;
        internal static string CancelButton => string.Empty;
        internal static string ContactExtensionDealershipDealbuilderFormName => string.Empty;
        internal static string ContactExtensionDealershipDealbuilderFormTitle => string.Empty;
        internal static string ContactExtensionDealershipDealbuilderPanel => string.Empty;
        internal static string ContactExtensionDealershipTelvaRexConfigFormTitle => string.Empty;
        internal static string DealbuilderCustomSxsGridView => string.Empty;
        internal static string DealbuilderExtra => string.Empty;
        internal static string DealbuilderExtraGroupBox => string.Empty;
        internal static string DealbuilderExtraGroupBoxText => string.Empty;
        internal static string Extra => string.Empty;
        internal static string NewDealerProduct => string.Empty;
        internal static string NewWelvorioProduct => string.Empty;
        internal static string NoneLabel => string.Empty;
        internal static string NoticePanel => string.Empty;
        internal static string Ok => string.Empty;
        internal static string OkButton => string.Empty;
        internal static string OkButtonName => string.Empty;
        internal static string Options => string.Empty;
        internal static string OptionsGroupBox => string.Empty;
        internal static string OptionsPanel => string.Empty;
        internal static string Remove => string.Empty;
        internal static string RemoveButton => string.Empty;
    }
}
