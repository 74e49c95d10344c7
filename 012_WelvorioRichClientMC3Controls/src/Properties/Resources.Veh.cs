using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings and images that the vehicle views (View/Vehicle) name; the resource file is not in the source:
    // strings are empty and images null.
    internal partial class Resources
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
    }
}
