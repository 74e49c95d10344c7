using System.Drawing;

namespace Welvorio.Utilities.Common.Resources
{
    /// <summary>
    /// Images of the drop-down split buttons (012 CompanyBasics, MailMessage), whose resource file is
    /// not in the source. Nothing is supplied: the images are null.
    /// </summary>
    public partial class ClientImages
    {
        public static Bitmap IconDropDown => null;
        public static Bitmap IconDropDownClicked => null;
        public static Bitmap IconDropDownDisabled => null;
        public static Bitmap IconDropDownFocused => null;
        public static Bitmap IconDropDownHover => null;
    }
}
