using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    /// <summary>
    /// Holder for the control library's image resources, whose resource file is not in the source.
    /// Nothing is supplied: images are null, except GreenCircle, which its caller draws on, so it
    /// is a blank 20-pixel bitmap.
    /// </summary>
    public partial class Resources
    {
        internal static Bitmap FacebookSetting => null;
        internal static Bitmap GoogleSetting => null;
        internal static Bitmap GreenCircle => new Bitmap(20, 20);
        internal static Bitmap QuickActionsArrow => null;
        internal static Bitmap GoogleLogo => null;
        internal static Bitmap FacebookLogo => null;
        // The prompt of Home's deactivate/delete reason dialogs (015 Home.InvokeCommand); its text is not in the source.
        public static string deactivate => "Deactivate";
    }
}
