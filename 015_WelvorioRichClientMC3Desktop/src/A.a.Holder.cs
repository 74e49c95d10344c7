using System.Drawing;

namespace A
{
    /// <summary>
    /// Holder of hidden images that the about dialog names; the images' resource file is not
    /// in the source, so each is a blank 16-pixel bitmap.
    /// </summary>
    internal partial class a
    {
        internal static Bitmap b() => new Bitmap(16, 16);
        internal static Bitmap B() => new Bitmap(16, 16);
    }
}
