using System.Drawing;

namespace Welvorio.Utilities.Common.Resources
{
    /// <summary>
    /// Image of the advert item cell (012 AdvertItemCellType), whose resource file is not in the source:
    /// a blank bitmap, since its caller makes a thumbnail of it.
    /// </summary>
    public partial class ClientImages
    {
        public static Bitmap No_Picture_Generic => new Bitmap(16, 16);
    }
}
