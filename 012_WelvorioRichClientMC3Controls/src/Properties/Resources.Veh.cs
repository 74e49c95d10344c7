/*
 * Serves the vehicle views their confirmation and notice texts, window captions and button images
 * as static getters on the shared partial Resources class. Texts are literals returned as written;
 * images are null, so buttons show no picture in any state.
 */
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
        /// <summary>
        /// This drop-down button set has clicked, disabled, focused and hover images but no normal
        /// one, while the toolbar split set below adds normal and pressed images; all of them are
        /// null alike.
        /// </summary>
        internal static Bitmap GenericDropDownButtonClicked => null;
        internal static Bitmap GenericDropDownButtonDisabled => null;
        internal static Bitmap GenericDropDownButtonFocused => null;
        internal static Bitmap GenericDropDownButtonHover => null;
        internal static string ConfirmHasVehicleReplaced => "Has the vehicle been replaced?";
        /// <summary>
        /// Takes two arguments: with "V1" and "V2" it reads "The fuel saver lookup returned the VIN
        /// V1. Replace V2".
        /// </summary>
        internal static string ConfirmUpdateFuelSaverVIN => "The fuel saver lookup returned the VIN {0}. Replace {1}";
        internal static string EmailSentMessage => "The e-mail has been sent.";
        internal static string SmsSentMessage => "The SMS has been sent.";
        internal static string TitleFuelSaver => "Fuel saver";
        /// <summary>
        /// Same text as Information in the start strings, yet a separate member, so changing one
        /// leaves the other as it is.
        /// </summary>
        internal static string TitleInformation => "Information";
        internal static string TitlePossibleRegoIncorrect => "The registration may be incorrect";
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
        internal static string VehicleCleanCarDetailFormCaption => "Clean car details";
        internal static string VehicleCleanCarDetailFormSaveButtonCaption => "Save";
        internal static string VehicleCleanCarDetailFormCancelButtonCaption => "Cancel";
        internal static string ExpensesSummarySoldProfitCaption => "Profit";
        internal static string ExpensesSummaryUnsoldProfitCaption => "Expected profit";
    }
}
