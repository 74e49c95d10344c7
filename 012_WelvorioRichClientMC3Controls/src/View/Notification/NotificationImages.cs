using System.Drawing;

namespace Welvorio.WinClient.Welvorio_RichClient.Properties
{
    /// <summary>
    /// Holder for the notification screen's button images, whose resource file is not in the
    /// source. Nothing is supplied: the images are null.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap SplitButtonSelected => null;
        internal static Bitmap SplitButtonDisabled => null;
        internal static Bitmap SplitButtonOnFocus => null;
        internal static Bitmap SplitButtonHover => null;
        internal static Bitmap SplitButtonNormal => null;
        internal static Bitmap ExcludeSingleNotificationMenuItem1 => null;
        internal static Bitmap ExcludeAllNotificationMenuItem1 => null;
    }
}
