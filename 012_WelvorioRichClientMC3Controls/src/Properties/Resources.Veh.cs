using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings and images that the vehicle views (View/Vehicle) name; the resource file is not in the source:
    // strings are empty and images null.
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
        internal static string ConfirmHasVehicleReplaced => string.Empty;
        internal static string ConfirmUpdateFuelSaverVIN => string.Empty;
        internal static string EmailSentMessage => string.Empty;
        internal static string SmsSentMessage => string.Empty;
        internal static string TitleFuelSaver => string.Empty;
        internal static string TitleInformation => string.Empty;
        internal static string TitlePossibleRegoIncorrect => string.Empty;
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
        internal static string VehicleCleanCarDetailFormCaption => string.Empty;
        internal static string VehicleCleanCarDetailFormSaveButtonCaption => string.Empty;
        internal static string VehicleCleanCarDetailFormCancelButtonCaption => string.Empty;
        internal static string ExpensesSummarySoldProfitCaption => string.Empty;
        internal static string ExpensesSummaryUnsoldProfitCaption => string.Empty;
    }
}
