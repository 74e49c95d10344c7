using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings and images that the vehicle views (View/Vehicle) name; the resource file is not in the source:
    // strings hold what their names say and images are null.
    public partial class Resources
    {
        internal static Bitmap dmis_top_watermark => null;
        internal static Bitmap no_image => null;
        internal static Bitmap info_16 => null;
        internal static Bitmap WarningIcon => null;
        internal static Bitmap GenericDropDownButtonClicked => null;
        internal static Bitmap GenericDropDownButtonDisabled => null;
        internal static Bitmap GenericDropDownButtonFocused => null;
        internal static Bitmap GenericDropDownButtonHover => null;
        internal static string ConfirmHasVehicleReplaced => "Confirm has vehicle replaced";
        internal static string ConfirmUpdateFuelSaverVIN => "Confirm update fuel saver VIN {0} {1}";
        internal static string EmailSentMessage => "Email sent message";
        internal static string SmsSentMessage => "Sms sent message";
        internal static string TitleFuelSaver => "Title fuel saver";
        internal static string TitleInformation => "Title information";
        internal static string TitlePossibleRegoIncorrect => "Title possible rego incorrect";
        internal static Bitmap Apply => null;
        internal static Bitmap ArrowDown => null;
        internal static Bitmap ArrowDownDisabled => null;
        internal static Bitmap ArrowDownFocused => null;
        internal static Bitmap ArrowUp => null;
        internal static Bitmap ArrowUpShadow => null;
        internal static Bitmap ToolbarSplitButtonDisabled => null;
        internal static Bitmap ToolbarSplitButtonFocus => null;
        internal static Bitmap ToolbarSplitButtonHover => null;
        internal static Bitmap ToolbarSplitButtonNormal => null;
        internal static Bitmap ToolbarSplitButtonPressed => null;
        internal static string VehicleCleanCarDetailFormCaption => "Vehicle clean car detail form";
        internal static string VehicleCleanCarDetailFormSaveButtonCaption => "Vehicle clean car detail form save";
        internal static string VehicleCleanCarDetailFormCancelButtonCaption => "Vehicle clean car detail form cancel";
        internal static string ExpensesSummarySoldProfitCaption => "Expenses summary sold profit";
        internal static string ExpensesSummaryUnsoldProfitCaption => "Expenses summary unsold profit";
    }
}
