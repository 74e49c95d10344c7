using System.Drawing;

namespace Welvorio.Utilities.Common.Resources
{
    /// <summary>
    /// Images of the notification items (012 NotificationHeaderItem, NotificationForm), whose resource file is not in
    /// the source. Learning_Close is a blank 16-pixel bitmap because its caller sizes the close
    /// button by it; the others are null.
    /// </summary>
    public partial class ClientImages
    {
        public static Bitmap Learning_Close => new Bitmap(16, 16);
        public static Bitmap social5 => null;
        public static Bitmap common_btn_pressed => null;
        public static Bitmap common_btn_disabled => null;
        public static Bitmap common_btn_focused => null;
        public static Bitmap common_btn_hover => null;
        public static Bitmap common_btn_normal => null;
    }
}
