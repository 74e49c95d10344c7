using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// Images of the opportunity list's split button, whose resource file is not in the source. Nothing is supplied: the images are null.
    /// </summary>
    internal static class AppControlImages
    {
        internal static Bitmap ButtonPanelUpRightClicked => null;
        internal static Bitmap ButtonPanelUpRightDisabled => null;
        internal static Bitmap ButtonPanelUpRightFocused => null;
        internal static Bitmap ButtonPanelUpRightHover => null;
        internal static Bitmap ButtonPanelUpRightNormal => null;
    }
}
