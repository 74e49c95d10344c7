/*
 * Supplies the dealbuilder extras form's texts and control names as static string properties, each
 * pairing a caption such as "Add" with its button name "addButton".
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Captions start upper-case; control names start lower-case and end in Button, ComboBox,
        /// GroupBox, Panel or Label.
        /// </summary>
        internal static string Add => "Add";
        internal static string AddButton => "addButton";
        internal static string BestProduct => "Best product";
        internal static string BestProductComboBox => "bestProductComboBox";
        internal static string Cancel => "Cancel";
        internal static string CancelButton => "cancelButton";
        /// <summary>
        /// The form name is a sentence, not an identifier like the other control names here.
        /// </summary>
        internal static string ContactExtensionDealershipDealbuilderFormName => "Contact extension dealership dealbuilder form name";
        internal static string ContactExtensionDealershipDealbuilderFormTitle => "Dealbuilder extras";
        /// <summary>
        /// The panel's value is shortened to contactExtDealershipPanel, unlike its member name.
        /// </summary>
        internal static string ContactExtensionDealershipDealbuilderPanel => "contactExtDealershipPanel";
        internal static string ContactExtensionDealershipTelvaRexConfigFormTitle => "TelvaRex configuration";
        internal static string DealbuilderCustomSxsGridView => "Dealbuilder custom sxs grid view";
        internal static string DealbuilderExtra => "Dealbuilder extra";
        internal static string DealbuilderExtraGroupBox => "dealbuilderExtraGroupBox";
        internal static string DealbuilderExtraGroupBoxText => "Extras";
        /// <summary>
        /// Extra keeps a trailing space so it can prefix a name directly: "Extra: " + "Towbar"
        /// gives "Extra: Towbar".
        /// </summary>
        internal static string Extra => "Extra: ";
        internal static string NewDealerProduct => "New dealer product";
        internal static string NewWelvorioProduct => "New welvorio product";
        internal static string NoneLabel => "noneLabel";
        internal static string NoticePanel => "noticePanel";
        internal static string Ok => "OK";
        /// <summary>
        /// OkButton and OkButtonName both return "okButton", so either can name the same control.
        /// </summary>
        internal static string OkButton => "okButton";
        internal static string OkButtonName => "okButton";
        internal static string Options => "Options";
        internal static string OptionsGroupBox => "optionsGroupBox";
        internal static string OptionsPanel => "optionsPanel";
        internal static string Remove => "Remove";
        internal static string RemoveButton => "removeButton";
    }
}
