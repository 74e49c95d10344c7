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
    }
}
