using System.Drawing;

namespace Welvorio.Utilities.Common.Resources
{
    /// <summary>
    /// Images of the sale workflow status button (012 PassengerSaleWorkflowItemMulti), whose resource
    /// file is not in the source. Nothing is supplied: the images are null.
    /// </summary>
    public partial class ClientImages
    {
        public static Bitmap ImageApprovedClicked => null;
        public static Bitmap ImageApprovedDisabled => null;
        public static Bitmap ImageApprovedFocused => null;
        public static Bitmap ImageApprovedHover => null;
        public static Bitmap ImageApprovedNormal => null;
    }
}
