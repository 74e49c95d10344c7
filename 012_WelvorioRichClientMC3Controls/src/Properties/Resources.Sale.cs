/*
 * Gives the sale views their captions, confirmation texts, format strings, command identifiers and
 * button images, all as static getters on the shared partial Resources class. Strings are fixed
 * literals returned on every read, and images come back null, so a button assigned one has no
 * picture. A format string needs at least as many arguments as its highest placeholder index plus
 * one, or string.Format throws FormatException.
 */
using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    /// <summary>
    /// Strings and images of the sale views (View/Sale), whose resource file is not in the source.
    /// Strings hold the plain text their names say; images are null. Command identifiers carry their own
    /// name, so that they stay distinct.
    /// </summary>
    public partial class Resources
    {
        internal static string CaptionWritebackAmount => "Writeback amount";
        internal static Bitmap Delete => null;
        /// <summary>
        /// Holds exactly its own name, like the next identifier and
        /// IconNameFinanceApplicationCreate, so these three never compare equal to one another.
        /// </summary>
        internal static string CommandRecalculateVehicles => "CommandRecalculateVehicles";
        internal static string PassengerSaleSummaryMode_ComboBoxChanged_AppCommandEventHandler => "PassengerSaleSummaryMode_ComboBoxChanged_AppCommandEventHandler";
        internal static Bitmap simple_btn_signing => null;
        internal static Bitmap simple_signing_clicked => null;
        internal static Bitmap simple_signing_disbaled => null;
        internal static Bitmap simple_signing_focused => null;
        internal static Bitmap simple_signing_hover => null;
        internal static Bitmap SaleProductBtn_Clicked => null;
        internal static Bitmap SaleProductBtn_Disabled => null;
        internal static Bitmap SaleProductBtn_Focused => null;
        internal static Bitmap SaleProductBtn_Hover => null;
        internal static Bitmap SaleProductBtn_Normal => null;
        internal static Bitmap Button_Blue_Auto_Select_Off => null;
        /// <summary>
        /// The three finance-loan texts are plain captions with no placeholders, so they are used
        /// as they stand.
        /// </summary>
        internal static string AppViewSaleWorkflowFinanceLoanStatus => "Loan status";
        internal static string AppViewSaleWorkflowFinanceLoanProcess => "Process";
        internal static string AppViewSaleWorkflowFinanceLoanRefresh => "Refresh";
        /// <summary>
        /// Takes one argument: with 1042 it reads "Sale 1042 finance workflow".
        /// </summary>
        internal static string AppCommonSaleWorkflowMessage => "Sale {0} finance workflow";
        /// <summary>
        /// Takes three arguments in order: with "S-7", "Approved" and "Save now?" string.Format
        /// gives "S-7: the finance status is now Approved. Save now?".
        /// </summary>
        internal static string AppCommonSaleStatusChangeSaveMessage => "{0}: the finance status is now {1}. {2}";
        internal static string IconNameFinanceApplicationCreate => "IconNameFinanceApplicationCreate";
        internal static Bitmap cnu_ClickedButtonGrey => null;
        internal static Bitmap cnu_DisableButtonGrey => null;
        internal static Bitmap cnu_FocusedButtonGrey => null;
        internal static Bitmap cnu_HoverButtonGrey => null;
        internal static Bitmap cnu_NormalButtonGrey => null;
        internal static Bitmap Capy_Black => null;
        internal static Bitmap Briefcase => null;
        internal static Bitmap Capy_Add => null;
        internal static Bitmap Trashcan => null;
        internal static Bitmap Capy_Checkmark => null;
        internal static Bitmap Capy_White_Red => null;
        internal static Bitmap Red_Document => null;
        internal static Bitmap Boat => null;
        internal static Bitmap BoatAndTrailer => null;
        internal static Bitmap Motor => null;
        internal static Bitmap Parts => null;
        internal static Bitmap Motorcycle => null;
        internal static Bitmap Recreational => null;
        internal static Bitmap Trailer => null;
        internal static Bitmap down => null;
        internal static Bitmap down_clicked => null;
        internal static Bitmap down_disabled => null;
        internal static Bitmap down_focused => null;
        internal static Bitmap down_hover => null;
        internal static Bitmap ApplyPrice => null;
        internal static Bitmap ApplyPriceClicked => null;
        internal static Bitmap ApplyPriceDisabled => null;
        internal static Bitmap ApplyPriceFocused => null;
        internal static Bitmap ApplyPriceHover => null;
        internal static string Messages_ConfirmCommon_LblNewValues => "New values";
        /// <summary>
        /// This text and the next are both worded as yes/no questions, so each fits a confirmation
        /// that offers Yes and No.
        /// </summary>
        internal static string PassengerSaleProduct_ReplaceDetailConfirmYesNo_LblInformation => "Replace the product's details with the selected part's details?";
        internal static string PassengerSaleProduct_ReplaceAmounts_LblInformation => "The quantity has changed. Replace the amounts with the part's amounts?";
        /// <summary>
        /// Unlike the own-name identifiers above, this member and the next return values of
        /// View.Base.Commands. A handler matching either one therefore matches the same string as
        /// Commands.InsertContact or Commands.AddLookupExternal, and follows any change made to
        /// those.
        /// </summary>
        internal static string PassengerSaleProduct_SupplierIncludeSelected_AppCommandEventHandler => View.Base.Commands.InsertContact;
        internal static string PassengerSaleProduct_CategoryIncludeSelected_AppCommandEventHandler => View.Base.Commands.AddLookupExternal;
    }
}
