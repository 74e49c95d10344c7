using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    /// <summary>
    /// Strings and images of the sale views (View/Sale), whose resource file is not in the source.
    /// Nothing is supplied: strings are empty and images null. Command identifiers carry their own
    /// name, so that they stay distinct.
    /// </summary>
    internal partial class Resources
    {
        internal static string CaptionWritebackAmount => string.Empty;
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
        internal static string AppViewSaleWorkflowFinanceLoanStatus => string.Empty;
        internal static string AppViewSaleWorkflowFinanceLoanProcess => string.Empty;
        internal static string AppViewSaleWorkflowFinanceLoanRefresh => string.Empty;
        internal static string AppCommonSaleWorkflowMessage => string.Empty;
        internal static string AppCommonSaleStatusChangeSaveMessage => string.Empty;
        internal static string IconNameFinanceApplicationCreate => "IconNameFinanceApplicationCreate";
    }
}
